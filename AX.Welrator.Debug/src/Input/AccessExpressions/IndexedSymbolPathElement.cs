/*
 * One bracket group of a symbol path, holding its indices in order. It is valid only when it has
 * at least one index and all of them are valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class IndexedSymbolPathElement : SymbolPathElement
    {
        public IReadOnlyList<IndexedSymbolPathElementIndex> Indices { get; }

        public override bool Valid => Indices.Count > 0 && Indices.All(z => z.Valid);
        public IndexedSymbolPathElement(List<IndexedSymbolPathElementIndex> indices)
        {
            if (indices == null)
            {
                throw new ArgumentNullException(nameof(indices));
            }

            // Wraps the given list without copying it.
            Indices = indices.AsReadOnly();
        }

        public override string ToString()
        {
            return "[" + string.Join(", ", Indices) + "]";
        }
    }
}
