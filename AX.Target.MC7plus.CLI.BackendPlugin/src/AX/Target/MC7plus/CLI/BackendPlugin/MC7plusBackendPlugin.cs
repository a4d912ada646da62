/*
 * Plugs an MC7plus backend into the ST compiler through an exported IBackendPlugin. Initialize
 * registers CreateBuilder as the builder factory for the "1500" target, and optionally for
 * "jupiter", then adds this backend's command-line options to the shared application. When a
 * builder is requested, CreateBuilder reads the parsed options back into a BuilderParams and
 * passes it, with an IOutput-backed stream factory, to Mc7PlusBuilder. The format options exist
 * only if the MC7plusText DLL sits beside this assembly, and the dev-only options exist only in
 * development builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using AX.IoAbstraction.File;
using AX.Target.Builder.Itf;
using AX.ST.Compiler.BackendPlugin.Itf;
using JetBrains.Annotations;
using McMaster.Extensions.CommandLineUtils;
using static AX.ST.Compiler.BackendPlugin.Itf.BackendPluginBase;

namespace AX.Target.MC7plus.CLI.BackendPlugin {
    [UsedImplicitly]
    [Export(typeof(IBackendPlugin))]
    internal sealed class MC7plusBackendPlugin : BackendPluginBase {
        private static string MC7plusTextLocation { get; }
        internal static readonly string Mc7PlusTextDllName;
        [CanBeNull]
        internal BuilderParams BuilderParams { get; private set; }

        static MC7plusBackendPlugin() {
            MC7plusBackendPlugin.Mc7PlusTextDllName = "AX.Dev.MC7plusText.dll";
            // Resolves to the text DLL inside this assembly's own directory. The static
            // constructor computes it once per process.
            MC7plusBackendPlugin.MC7plusTextLocation = Path.Combine(Path.GetDirectoryName(typeof(MC7plusBackendPlugin).Assembly.Location), MC7plusBackendPlugin.Mc7PlusTextDllName);
        }

        public override void Initialize(IStCompilerPluginContext context) {
            if(context == null) {
                throw new ArgumentNullException(nameof(context));
            }

            context.RegisterTargetBuilder("1500", CreateBuilder);
            // The "jupiter" target is registered only when the environment variable equals "true",
            // ignoring case. A missing variable yields null, which falls through to false.
            if (Environment.GetEnvironmentVariable("AX_ENABLE_JUPITER_TARGET")?.Equals("true",StringComparison.InvariantCultureIgnoreCase) ?? false) {
                context.RegisterTargetBuilder("jupiter", CreateBuilder);
            }
            RegisterCommandLineOptions(context);
        }

        internal IBuilder CreateBuilder(CreateTargetBuilderParams ctxData) {
            var options = ctxData.Options;
            byte[] simaticKeyOverride = null;
            if (IsSet(options, "override-simatic-key-file")) {
                // The file holds Base64 text, which is decoded into the raw key bytes. A malformed
                // file makes Convert.FromBase64String throw before any builder is created.
                simaticKeyOverride = Convert.FromBase64String(File.ReadAllText(options.First(o => o.LongName == "override-simatic-key-file").Value()));
            }
            // Stored on the instance, so each CreateBuilder call replaces the parameters kept from
            // the previous one.
            BuilderParams = new BuilderParams {
                OutputFormat = GetOutputFormat(options),
                Optimizations = GetOptimizations(options),
                PlcTarget = GetPlcTarget(options),
                GenerateDebuggableCode = IsSet(options, "d"),
                CompileToLib = ctxData.IsCompileToLib,
                Libraries = ctxData.Libraries,
                DumpMemoryLayout = IsSet(options, "fdump-memory-layout"),
                SimaticKeyOverride = simaticKeyOverride,
            };
            return new Mc7PlusBuilder(new OutputStreamFactory(ctxData.Output), BuilderParams);
        }

        private static void RegisterCommandLineOptions(IStCompilerPluginContext ctx) {
            CommandLineApplication app = ctx.App;
            // Without the text DLL, neither -f nor -fsac is registered, and GetOutputFormat then
            // falls back to SCL.
            if (File.Exists(MC7plusTextLocation)) {
                // Skips registration if an option with short name "f" is already on the shared
                // app, which avoids a duplicate definition.
                if (!Exists(app.Options, "f")) {
                    app.Option<OutputFormat>("-f|--format", "The format the output is generated in." +
                                              $" If omitted, the output will be '{OutputFormat.SCL}'." + Environment.NewLine +
                                              "This option can be used multiple times to generate output in different formats.",
                      CommandOptionType.MultipleValue).Accepts(p => p.Enum<OutputFormat>(true));
                }

                app.Option("-fsac", "Generate textual output with SAC addresses.", CommandOptionType.NoValue);
            }
            RegisterDebugOption(app);
            RegisterOptimizeOption(app);
            app.Option("-s|--simulation", "Generate output for PLCSim Advanced.", CommandOptionType.NoValue);
            if (ctx.IsDevelopmentBuild) {
                app.Option("-fdump-memory-layout", "[Dev only] Dumps internal memory layout for global (DB) and local (TsL) memory.", CommandOptionType.NoValue);
                app.Option("-funveil", "[Dev only] Writes unencrypted MC7+ binary. The binary cannot be downloaded.", CommandOptionType.NoValue);
                app.Option<string>("--override-simatic-key-file", "[Dev only] The path to the public key file used for encrypting MC7+ binaries", CommandOptionType.MultipleValue)
                    .Accepts(p => p.ExistingFileOrDirectory());
            }
        }

        private static void RegisterOptimizeOption(CommandLineApplication app) {
            if (!Exists(app.Options, "O")) {
                app.Option<Optimizations>("-O | --Optimize",
                  "Enables selected optimizations for target code generation. If omitted, no optimizations are performed." +
                  $"{Environment.NewLine}This option can be used as a flag, in which case '{Optimizations.SpaceOptimizations}' optimizations are used." +
                  Environment.NewLine +
                  "You can also specify the value explicitly with -O=value." + Environment.NewLine +
                  "Allowed values: " + string.Join(", ", Enum.GetNames(typeof(Optimizations))) + ".",
                  CommandOptionType.SingleOrNoValue);
            }
        }

        private static OutputFormat GetOutputFormat([NotNull][ItemNotNull] IEnumerable<CommandOption> options) {
            var format = options.FirstOrDefault(o => o.ShortName == "f");
            if (format?.HasValue() != true) {
                return OutputFormat.SCL;
            }

            // Multiple -f values are joined with ", " so Enum.TryParse ORs them together; for
            // example, "-f SCL -f Text" parses as "SCL, Text", giving SCL|Text. An unparseable
            // value also drops any -fsac request.
            if (!Enum.TryParse(string.Join(", ", format.Values), true, out OutputFormat result)) {
                return OutputFormat.SCL;
            }

            // Only reached when -f was given and parsed, so -fsac on its own leaves the output as
            // plain SCL.
            if (IsSet(options, "fsac")) {
                result |= OutputFormat.Text | OutputFormat.Walk;
            }
            return result;
        }

        private static PlcTarget GetPlcTarget([NotNull][ItemNotNull] IReadOnlyCollection<CommandOption> options) {
            // Checks run in a fixed order of precedence: key override, then unveiled binary, then
            // simulation, then a "-t jupiter" value, and otherwise S71500.
            if (IsSet(options, "override-simatic-key-file")) {
                return PlcTarget.Mc7PlusOverride;
            }
            if (IsSet(options, "funveil")) {
                return PlcTarget.WriteUnveiledMc7Plus;
            }
            if (IsSet(options, "s")) {
                return PlcTarget.PlcSim;
            }
            // SingleOrDefault throws if more than one option has short name "t".
            var targetOption = options.SingleOrDefault(o => o.ShortName == "t");
            return targetOption != null && string.Equals(targetOption.Value(), "jupiter",StringComparison.OrdinalIgnoreCase)
              ? PlcTarget.Jupiter
              : PlcTarget.S71500;
        }

        private static Optimizations GetOptimizations([NotNull][ItemNotNull] IEnumerable<CommandOption> options) {
            var optimizeOption = options.FirstOrDefault(o => o.ShortName == "O");
            // An absent -O, or one with no value, means no optimizations.
            if (optimizeOption == null || !optimizeOption.HasValue()) {
                return Optimizations.None;
            }

            // Any value Enum.TryParse rejects, such as "-O=foo", falls back to SpaceOptimizations
            // rather than failing.
            return Enum.TryParse(optimizeOption.Value(), true, out Optimizations result)
              ? result
              : Optimizations.SpaceOptimizations;
        }
    }

    /// <summary>
    /// Adapts the compiler's IOutput to the IStreamFactory the builder writes through.
    /// </summary>
    internal class OutputStreamFactory : IStreamFactory {
        private IOutput Output { get; }

        public OutputStreamFactory([NotNull] IOutput output) {
            // A null output is rejected here, so Create never has to check for it.
            Output = output ?? throw new ArgumentNullException(nameof(output));
        }

        public Stream Create(string name) {
            return Output.CreateOrOpenStream(name, false, false);
        }
    }
}
