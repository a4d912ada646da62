/*
 * Bundles what a registered factory receives to create a target builder: the parsed command-line
 * options, the output, the libraries and whether compilation produces a library.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using AX.IoAbstraction.File;
using McMaster.Extensions.CommandLineUtils;
using AX.Target.Builder.Itf;

namespace AX.ST.Compiler.BackendPlugin.Itf {

    public sealed class CreateTargetBuilderParams {

        [NotNull]
        public IReadOnlyList<CommandOption> Options { get; }

        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        [NotNull]
        public IOutput Output { get; }

        [NotNull]
        [ItemNotNull]
        public IEnumerable<ILibrary> Libraries { get; }

        public bool IsCompileToLib { get; }

        /// <summary>
        /// Rejects null references with ArgumentNullException so the NotNull properties hold; the
        /// collections are stored as given, and their items are not checked.
        /// </summary>
        public CreateTargetBuilderParams(
            [NotNull] IReadOnlyList<CommandOption> options,
            [NotNull] IOutput output,
            [NotNull] IEnumerable<ILibrary> libraries,
            bool isCompileToLib
        ) {
            Options = options ?? throw new ArgumentNullException(nameof(options));
            Output = output ?? throw new ArgumentNullException(nameof(output));
            Libraries = libraries ?? throw new ArgumentNullException(nameof(libraries));
            IsCompileToLib = isCompileToLib;
        }

    }

}
