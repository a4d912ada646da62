/*
 * Immutable record of a library's library.json content: meta format version, id, frontend and
 * generator versions and dependencies, with null arguments rejected in the constructor.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using SemanticVersioning;


namespace AX.Library.Meta
{
    [PublicAPI]
    public class LibraryMeta
    {
        [NotNull]
        public Version MetaVersion { get; }

        /// <summary>
        /// Not null-checked because LibraryId is a struct; its own constructor rejects a null name
        /// or version.
        /// </summary>
        public LibraryId LibraryId { get; }


        /// <summary>
        /// When library.json lacks frontend-version, MetaReader fills in 1.0.0 here;
        /// GeneratorVersion gets the same default when gen-version is missing.
        /// </summary>
        [NotNull]
        public Version FrontendVersion { get; }


        /// <summary>
        /// Ids of the libraries this one depends on; MemoryLibrary's id-based constructor writes an
        /// empty set.
        /// </summary>
        [NotNull]
        public IReadOnlyCollection<LibraryId> DependentLibraries { get; }


        [NotNull]
        public Version GeneratorVersion { get; }


        /// <summary>
        /// The current meta version.
        /// </summary>
        [NotNull]
        public static readonly Version Current = new Version(1, 2, 0);


        /// <summary>
        /// The current version of the Frontend we are targeting.
        /// </summary>
        [NotNull]
        public static readonly Version CurrentFrontendVersion = new Version(2, 0, 0);


        public LibraryMeta([NotNull] Version metaVersion, [NotNull] Version frontendVersion, LibraryId libraryId, [NotNull] IReadOnlyCollection<LibraryId> dependentLibraries, [NotNull] Version generatorVersion)
        {
            MetaVersion = metaVersion ?? throw new System.ArgumentNullException(nameof(metaVersion));
            FrontendVersion = frontendVersion ?? throw new System.ArgumentNullException(nameof(frontendVersion));
            LibraryId = libraryId;
            DependentLibraries = dependentLibraries ?? throw new System.ArgumentNullException(nameof(dependentLibraries));
            GeneratorVersion = generatorVersion ?? throw new System.ArgumentNullException(nameof(generatorVersion));
        }
    }
}
