/*
 * Defines the exception type used for library errors and the LibraryId value that names a library
 * by name and semantic version.
 */
using JetBrains.Annotations;
using SemanticVersioning;
using Version = SemanticVersioning.Version;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace AX.Library
{
    [PublicAPI]
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class LibraryException : Exception
    {
        public LibraryException([NotNull] string message) : base(message)
        { }

        public LibraryException([NotNull] string message, [CanBeNull] Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Serialization constructor used when an instance of this Serializable exception type is
        /// deserialized.
        /// </summary>
        protected LibraryException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }

    [PublicAPI]
    public readonly struct LibraryId : IEquatable<LibraryId>
    {
        [NotNull]
        public string Name { get; }

        [NotNull]
        public Version Version { get; }

        public LibraryId([NotNull] string name, [NotNull] Version version)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Version = version ?? throw new ArgumentNullException(nameof(version));
        }

        /// <summary>
        /// Names compare ordinally ignoring case, so core 1.0.0 equals Core 1.0.0, while versions
        /// must be equal.
        /// </summary>
        public bool Equals(LibraryId other)
            => StringComparer.OrdinalIgnoreCase.Equals(Name, other.Name) && Version.Equals(other.Version);

        public override bool Equals(object obj)
        {
            return obj is LibraryId other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Hashes the name with the same case-insensitive comparer as Equals, so equal ids hash
            // alike. Multiplication binds first, giving (nameHash * 397) XOR versionHash.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name) * 397 ^ Version.GetHashCode();
        }

        [ExcludeFromCodeCoverage]
        public override string ToString() => $"{Name}, {Version}";
    }
}
