/*
 * Expands an array access into concrete element addresses. For every address the parent routing
 * yields, it walks each combination of the requested indices and cuts out one element-sized slice
 * at the matching bit offset. Fixed indices stay put, while each wildcard runs through its whole
 * declared range. It expects one index per entry of TypeIndexRanges, which TypedAddressRouting
 * checks before building it.
 */
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.Addresses
{
    internal class IndexedSubAddressRouting : TypedAddressRouting
    {
        IReadOnlyList<IndexRange> TypeIndexRanges { get; }

        protected AddressRouting ParentRouting { get; }

        public IndexedSubAddressRouting(AddressRouting parentRouting, ITypeInfoElement typeInfo, IReadOnlyList<IndexedSymbolPathElementIndex> indices, IReadOnlyList<IndexRange> typeIndexRanges) : base(typeInfo)
        {
            this.ParentRouting = parentRouting;
            this.TypeIndexRanges = typeIndexRanges;

            this.Indices = indices.ToList();
            // Computed once so callers can tell whether Adresses may yield several elements per
            // parent address.
            this.ContainsWildcardSet = Indices.Any(z => z is IndexedSymbolPathElementIndexWildcard);
        }

        public override bool Valid => ParentRouting.Valid;

        private List<IndexedSymbolPathElementIndex> Indices { get; }

        public override bool ContainsWildcardSet { get; }

        public override IEnumerable<AddressBase> Adresses
        {
            get
            {
                foreach (var baseAddr in ParentRouting.Adresses)
                {
                    foreach (var item in ApplyIndexes(baseAddr))
                    {
                        yield return item;
                    }
                }
            }
        }

        private IEnumerable<AddressBase> ApplyIndexes(AddressBase baseAddress)
        {
            foreach (var arrayIndices in EnumerateIndices())
            {
                // The label appends all indices, e.g. base "x" with indices {2,3} becomes
                // "x[2,3]".
                yield return baseAddress.SubAddress(TypeInfo.BitWidth, CalculateOffset(arrayIndices), $"{baseAddress.UserAdressLocation}[{string.Join(",", arrayIndices)}]");
            }
        }

        private IEnumerable<int[]> EnumerateIndices()
        {
            var current = new int[Indices.Count];

            var wildcards = new List<int>();
            for (int i = 0; i < Indices.Count; i++)
            {
                if (Indices[i] is IndexedSymbolPathElementIndexNumber number)
                {
                    // If the index does not fit in an int, the checked conversion throws instead
                    // of wrapping.
                    checked
                    {
                        current[i] = (int)number.Value;
                    }
                }
                else if (Indices[i] is IndexedSymbolPathElementIndexWildcard)
                {
                    wildcards.Add(i);
                    current[i] = TypeIndexRanges[i].Lower;
                }
                else
                {
                    throw new NotImplementedException();
                }
            }

            if (wildcards.Count == 0)
            {
                yield return current;
                yield break;
            }

            // Enumeration works like an odometer in which the last wildcard turns fastest and
            // carries into earlier ones; with wildcards A and B over 0..1 the yields are
            // (0,0),(0,1),(1,0),(1,1). The same result buffer is overwritten on every yield, so
            // each array must be consumed before the next is requested.
            int[] result = new int[current.Length];
            var stack = new Stack<int>();
            for (int i = 0; i < wildcards.Count; i++)
            {
                stack.Push(i);
            }

            while (stack.Count > 0)
            {
                var wildcard = stack.Pop();
                if (wildcard == wildcards.Count - 1)
                {
                    current.CopyTo(result.AsSpan());
                    yield return result;
                }


                var dim = wildcards[wildcard];

                // Widened to long so that incrementing an index equal to int.MaxValue cannot
                // overflow before the bound check.
                var next = (long)current[dim] + 1;

                if (next > TypeIndexRanges[dim].Upper)
                {
                    // Resetting to Lower without pushing lets the earlier wildcard below on the
                    // stack advance, which is the carry.
                    current[dim] = TypeIndexRanges[dim].Lower;
                }
                else
                {
                    current[dim] = (int)next;

                    // stick to element
                    if (wildcard < wildcards.Count - 1)
                    {
                        for (int i = wildcard; i < wildcards.Count; i++)
                        {
                            stack.Push(i);
                        }
                    }
                    else
                    {
                        stack.Push(wildcard);
                    }
                }
            }
        }

        /// <summary>
        /// Row-major layout: the last dimension uses the element width as its stride, and each
        /// earlier stride multiplies by the following dimension's length. With 16-bit elements,
        /// ranges [1..3,0..4] and indices [2,3]: 16*3=48, the stride becomes 80, then 80*1=80, for
        /// a total of 128 bits.
        /// </summary>
        private ulong CalculateOffset(int[] arrayIndices)
        {
            var currentSize = TypeInfo.BitWidth;
            ulong offset = 0;
            for (int i = arrayIndices.Length - 1; i >= 0; i--)
            {
                offset += currentSize * (ulong)(arrayIndices[i] - TypeIndexRanges[i].Lower);
                currentSize *= (ulong)((TypeIndexRanges[i].Upper - TypeIndexRanges[i].Lower) + 1);
            }

            return offset;
        }
    }
}
