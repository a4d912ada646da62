using System.Collections.Generic;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    /// <summary>
    /// Holds one index range per array dimension, in declaration order.
    /// </summary>
    internal interface IIndexableAccess
    {
        IReadOnlyList<IndexRange> IndexRanges { get; }

        /// <summary>
        /// Returns the type of an indexed element. e.g. The element of a 2-dim pointer array is a pointer type
        /// </summary>
        ITypeInfoElement IndexedElementType { get; }
    }
}
