using System;
using JetBrains.Annotations;

namespace AX.Text
{
    /// <summary>
    /// Where a diagnostic points: a place in source text, or a whole library.
    /// </summary>
    [PublicAPI]
    public abstract class Location : IEquatable<Location>
    {
        public abstract LocationKind Kind { get; }

        public abstract bool Equals(Location other);

        /// <summary>
        /// Zero-based lines and characters; a location outside source text spans the start of line zero.
        /// </summary>
        public virtual LinePositionSpan GetLineSpan() => default;
    }

    [PublicAPI]
    public readonly record struct LinePosition(int Line, int Character);

    [PublicAPI]
    public readonly record struct LinePositionSpan(LinePosition StartLinePosition, LinePosition EndLinePosition);
}
