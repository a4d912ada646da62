/*
 * Abstract base for backend plugins, where subclasses implement Initialize. Its helpers let them
 * add a debug flag to a command-line application without adding it twice, and look up parsed
 * options by name.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using McMaster.Extensions.CommandLineUtils;
using AX.Text.Analyzer;
// ReSharper disable PublicConstructorInAbstractClass
// ReSharper disable AutoPropertyCanBeMadeGetOnly.Local

namespace AX.ST.Compiler.BackendPlugin.Itf {
    [PublicAPI]
    [UsedImplicitly]
    public abstract class BackendPluginBase : IBackendPlugin {

        public abstract void Initialize(IStCompilerPluginContext context);

        protected static void RegisterDebugOption(CommandLineApplication app) {
            // The check uses the short name only, so any option already registered as -d, whatever
            // its long name, stops the debug flag from being added; calling this more than once is
            // harmless.
            if (!Exists(app.Options, "d")) {
                app.Option<bool>("-d|--debug", "Generate debug information. Defaults to false.", CommandOptionType.NoValue);
            }
        }

        // ReSharper disable once ParameterHidesMember
        protected static bool Exists([NotNull] [ItemNotNull] IReadOnlyCollection<CommandOption> options, string option) {
            return options.Count > 0 && options.Any(o => o.ShortName == option);
        }

        // ReSharper disable once ParameterHidesMember
        protected static bool IsSet([NotNull] [ItemNotNull] IEnumerable<CommandOption> options, string option) {
            // Matches the short name, or the long name when the short name is null; with no match
            // the null result compares as false.
            return options.FirstOrDefault(o => (o.ShortName ?? o.LongName) == option)?.Values.Count > 0;
        }

    }

}
