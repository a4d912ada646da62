using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading.Tasks;
using AX.Welrator.Loader.Download.Mapping;
using AX.Welrator.Loader.Download.Online;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;
using AX.Welrator.OMS.Commons;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// Reads an app or a loadable folder, turns it into OMS objects and downloads them to a PLC.
    /// </summary>
    [Command("load", Description = "Loads a built app (.app file) or a loadable folder onto a PLC.")]
    internal class LoadCommand
    {
        [Argument(0, "app", "The .app file, or the folder that holds loadable.json.")]
        [Required]
        public string Input { get; set; }

        [Option("-t|--target", "The address of the PLC.", CommandOptionType.SingleValue)]
        [Required]
        public string Target { get; set; }

        [Option("-p|--password", "The legitimation password of the PLC.", CommandOptionType.SingleValue)]
        public string Password { get; set; } = "";

        private async Task<int> OnExecuteAsync(IConsole console)
        {
            // Declared outside the try so finally can dispose it even when reading fails.
            ILoadableReader reader = null;
            try
            {
                // A folder is read through its loadable.json; anything else is taken as an .app
                // file.
                reader = Directory.Exists(Input)
                    ? new DirectoryLoadableReader(Path.Combine(Input, "loadable.json"), Input)
                    : new AppFileLoadableReader(Input);
                // Disposed at the end of the try, before the reader is disposed in finally.
                using var loadableData = new LoadableData(reader, new[] { ("welrator", Program.Version) });
                // One instance serves both the composite and the block provider, so the blocks see
                // the type RIDs it generates.
                var types = new TypeMappingProvider(loadableData);
                await using var provider = new CompositeMappingProvider(new IMappingProvider[]
                {
                    types, new BlockMappingProvider(loadableData, types), new ESInfoContainerMappingProvider(loadableData)
                });

                // The method itself is passed, so the mappings are built only when the session
                // asks for them.
                var loaded = await new LoaderSession().LoadAsync(new LoadData(provider.GetMappingsAsync), Target, Password);

                console.WriteLine($"Loaded '{Input}' onto {Target}:");
                foreach (var mapping in loaded)
                {
                    // An unnamed ClassRID prints as its number; the RID is shown as eight hex
                    // digits.
                    console.WriteLine($"  {(ClassType)mapping.ClassRID,-12} {mapping.Name} (RID 16#{mapping.RID:X8})");
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Unwrapped down to the first inner exception, so the printed message names the
                // cause rather than the wrapper.
                while (ex is AggregateException { InnerException: { } inner })
                {
                    ex = inner;
                }
                console.Error.WriteLine($"Cannot load '{Input}': {ex.Message}");
                return 1;
            }
            finally
            {
                (reader as IDisposable)?.Dispose();
            }
        }
    }
}
