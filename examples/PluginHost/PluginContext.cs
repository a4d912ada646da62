using System;
using System.Collections.Generic;
using AX.ST.Compiler.BackendPlugin.Itf;
using AX.Target.Builder.Itf;
using AX.Text.Analyzer;
using McMaster.Extensions.CommandLineUtils;

namespace AX.ST.Compiler.PluginHost
{
    /// <summary>
    /// The host's side of the plug-in contract: the shared command line, and the target builders and
    /// analyzers that the plug-ins register.
    /// </summary>
    public sealed class PluginContext : IStCompilerPluginContext
    {
        /// <summary>
        /// Target ids ignore case, so "LLVM" and "llvm" name one target.
        /// </summary>
        private readonly Dictionary<string, Func<CreateTargetBuilderParams, IBuilder>> builders =
            new Dictionary<string, Func<CreateTargetBuilderParams, IBuilder>>(StringComparer.OrdinalIgnoreCase);

        public PluginContext(CommandLineApplication app, bool isDevelopmentBuild)
        {
            App = app ?? throw new ArgumentNullException(nameof(app));
            IsDevelopmentBuild = isDevelopmentBuild;
        }

        public CommandLineApplication App { get; }

        public bool IsDevelopmentBuild { get; }

        public IEnumerable<string> Targets => builders.Keys;

        public List<IAnalyzer> Analyzers { get; } = new List<IAnalyzer>();

        public void RegisterTargetBuilder(string targetId, Func<CreateTargetBuilderParams, IBuilder> createBuilder)
        {
            // Add throws ArgumentException for an id already registered in any casing, and
            // ArgumentNullException for a null id.
            builders.Add(targetId, createBuilder);
        }

        public void RegisterAnalyzer(IAnalyzer analyzer)
        {
            Analyzers.Add(analyzer);
        }

        public IBuilder GetTargetBuilder(string targetId, CreateTargetBuilderParams arg)
        {
            // Gives null for an unknown id. The factory runs on every call, so nothing is cached
            // here.
            return builders.TryGetValue(targetId, out var createBuilder) ? createBuilder(arg) : null;
        }
    }
}
