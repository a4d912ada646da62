using System.Collections.Generic;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Array access information for a type.
    /// </summary>
    internal interface IIndexableAccess
    {
        /// <summary>
        /// Gets the ranges of each dimension belonging to the type of this instance
        /// </summary>
        IReadOnlyList<IndexRange>? IndexRanges { get; }

        /// <summary>
        /// Type of one array element. Used as the element type of indexed routings.
        /// </summary>
        ITypeInfoElement? IndexedElementType { get;  }
    }
}
