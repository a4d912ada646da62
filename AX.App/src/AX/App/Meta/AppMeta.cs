using JetBrains.Annotations;
using SemanticVersioning;
using System;
using Version = SemanticVersioning.Version;

namespace AX.App.Meta
{
    /// <summary>
    /// Object which contains meta-information about an application.
    /// </summary>
    [PublicAPI]
    public class AppMeta
    {
        /// <summary>
        /// The hard-coded meta version of this software.
        /// This version is written as the meta version when meta-information is written.
        /// </summary>
        [NotNull]
        public static readonly Version Current = new Version(1, 0, 0);

        /// <summary>
        /// Initializes a new <see cref="AppMeta"/> instance.
        /// </summary>
        /// <param name="metaVersion">The metadata version.</param>
        /// <param name="name">The app name.</param>
        /// <param name="version">The app version.</param>
        /// <param name="generatorVersion">The version of the AX.Generator that created the metadata.</param>
        public AppMeta(
            [NotNull] Version metaVersion,
            [NotNull] string name,
            [NotNull] Version version,
            [NotNull] Version generatorVersion)
        {
            // All four values are required; a null throws immediately, so every instance is fully
            // populated.
            MetaVersion = metaVersion ?? throw new ArgumentNullException(nameof(metaVersion));
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Version = version ?? throw new ArgumentNullException(nameof(version));
            GeneratorVersion = generatorVersion ?? throw new ArgumentNullException(nameof(generatorVersion));
        }

        /// <summary>
        /// The metadata version.
        /// </summary>
        [NotNull]
        public Version MetaVersion { get; }

        /// <summary>
        /// The app name.
        /// </summary>
        [NotNull]
        public string Name { get; }

        /// <summary>
        /// The app version.
        /// </summary>
        [NotNull]
        public Version Version { get; }

        /// <summary>
        /// The version of the AX.Generator that created the metadata.
        /// </summary>
        [NotNull]
        public Version GeneratorVersion { get; }
    }
}
