/*
 * Services the compiler offers plugins: registering target builder factories keyed by target id,
 * registering analyzers, and access to the command-line application.
 */
using System;
using AX.Target.Builder.Itf;
using McMaster.Extensions.CommandLineUtils;
using JetBrains.Annotations;
using AX.Text.Analyzer;

namespace AX.ST.Compiler.BackendPlugin.Itf {

    [PublicAPI]
    [UsedImplicitly]
    public interface IStCompilerPluginContext {

        void RegisterTargetBuilder([NotNull] string targetId, [NotNull] Func<CreateTargetBuilderParams, IBuilder> createBuilder);

        [NotNull]
        CommandLineApplication App { get; }

        void RegisterAnalyzer([NotNull] IAnalyzer analyzer);

        /// <summary>
        /// Callers must handle a null result, as the annotation allows.
        /// </summary>
        [CanBeNull]
        IBuilder GetTargetBuilder([NotNull] string targetId, [NotNull] CreateTargetBuilderParams arg);

        bool IsDevelopmentBuild { get; }

    }

}
