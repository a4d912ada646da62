/*
 * Expands an array symbol and a list of index expressions into one symbol info per addressed
 * element. The constructor fixes the array symbol, its indexable type and its offsettable base
 * address. GetSymbols first validates the indices against the type's index ranges. It then walks
 * every index tuple the expression selects, with wildcards expanded over their full range. For
 * each tuple it builds the element's path, element type and address, using a row-major offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses.Routings.Helpers
{
    class IndexedSymbolsGenerator
    {
        IAddressOffset _baseOffsetAddress;
        ISymbolInfo _symbolInfo;
        DebugInfoProtocol.Types.IIndexableAccess _baseTypeInfo;

        /// <summary>
        /// Throws ArgumentException unless the symbol is an array and its address supports offsets,
        /// since every element address is derived from that base.
        /// </summary>
        internal IndexedSymbolsGenerator(ISymbolInfo symbolInfo)
        {
            if (!symbolInfo.TypeInfo.IsArrayType)
            {
                throw new ArgumentException("Not an array type");
            }

            _baseTypeInfo = symbolInfo.TypeInfo;

            if (!(symbolInfo.Address is IAddressOffset))
            {
                throw new ArgumentException("Address type not of type IOffset");
            }

            _baseOffsetAddress = symbolInfo.Address as IAddressOffset;
            _symbolInfo = symbolInfo;
        }

        /// <summary>
        /// The list is built eagerly, so validation and enumeration exceptions are raised during
        /// this call. Each path appends the tuple, so symbol a with tuple 2,1 becomes a[2,1].
        /// </summary>
        internal IEnumerable<ISymbolInfo> GetSymbols(IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            CheckIndices(indices);

            var elements = new List<ISymbolInfo>();


            foreach (var index in EnumerateIndices(indices))
            {
                // The enumerator reuses one array for every tuple, so the path and offset are
                // computed here before the next tuple is requested.
                elements.Add(new SymbolInfo(
                    _symbolInfo.SymbolPath + "[" + string.Join(",", index) + "]",
                        _baseTypeInfo.IndexedElementType,
                        _baseOffsetAddress.CreateAddressWithOffset(CalculateOffset(index))));
            }

            return elements;
        }

        /// <summary>
        /// With no index ranges nothing is checked. Otherwise the index count must equal the
        /// dimension count, each number must lie in its inclusive Lower..Upper range, and wildcards
        /// always pass.
        /// </summary>
        void CheckIndices(IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            var boundaries = _baseTypeInfo.IndexRanges;

            if (boundaries == null)
            {
                return;
            }

            if (boundaries.Count != indices.Count)
            {
                throw new InvalidMappingException("Dimension of array does not match dimension of expression",
                    AddressRoutingErrorCode.DimensionCountOfArrayDoesNotMatch);
            }

            using (var boundariesEnumerator = boundaries.GetEnumerator())
            {
                foreach (var index in indices)
                {
                    boundariesEnumerator.MoveNext();

                    switch (index)
                    {
                        case IndexedSymbolPathElementIndexWildcard _:
                            break;
                        case IndexedSymbolPathElementIndexNumber number:
                            {
                                if (number.Value < boundariesEnumerator.Current.Lower ||
                                    number.Value > boundariesEnumerator.Current.Upper)
                                {
                                    throw new InvalidMappingException("Index out of range",
                                    AddressRoutingErrorCode.ElementOfArrayIsOutOfBoundary);
                                }
                                break;
                            }
                        default:
                            throw new InvalidMappingException("This kind of index access is not supported",
                                AddressRoutingErrorCode.InternalImplementationError);
                    }
                }
            }
        }

        /// <summary>
        /// Starts from one element's width, BitWidth divided by ArrayElementsCount. It walks
        /// dimensions from last to first, adding stride times the distance from Lower, then
        /// multiplying the stride by that dimension's extent. For [1..2, 0..3] of 16-bit elements
        /// (BitWidth 128), index [2,1] adds 16*1 = 16, the stride becomes 64, then 64*1 gives 80,
        /// in BitWidth's units.
        /// </summary>
        private ulong CalculateOffset(int[] arrayIndices)
        {
            ulong bitWidth = _symbolInfo.TypeInfo.BitWidth / _symbolInfo.TypeInfo.ArrayElementsCount;
            ulong offset = 0;

            for (var i = arrayIndices.Length - 1; i >= 0; i--)
            {
                offset += (bitWidth) * (ulong)(arrayIndices[i] - _baseTypeInfo.IndexRanges[i].Lower);
                bitWidth *= (ulong)(_baseTypeInfo.IndexRanges[i].Upper - _baseTypeInfo.IndexRanges[i].Lower + 1);
            }

            return offset;
        }

        /// <summary>
        /// Fixed numbers fill their positions, with a checked conversion to int. Wildcard positions
        /// start at Lower and are recorded in order. Without wildcards the single tuple is yielded
        /// once.
        /// </summary>
        IEnumerable<int[]> EnumerateIndices(IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            var iterationIndices = new int[indices.Count];
            var indicesToIterate = new List<int>();

            for (int i = 0; i < indices.Count; i++)
            {
                switch (indices[i])
                {
                    case IndexedSymbolPathElementIndexNumber number:
                        iterationIndices[i] = checked((int)number.Value);
                        break;
                    case IndexedSymbolPathElementIndexWildcard _:
                        indicesToIterate.Add(i);
                        iterationIndices[i] = _baseTypeInfo.IndexRanges[i].Lower;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            if (indicesToIterate.Count == 0)
            {
                yield return iterationIndices;
                yield break;
            }

            int[] currentIndex = new int[iterationIndices.Length];
            // The stack works as an odometer over wildcard positions: the last one advances
            // fastest. When it passes Upper it resets to Lower, its earlier neighbour advances,
            // and all later positions are pushed again. Ranges 0..1 and 0..2 yield
            // (0,0),(0,1),(0,2),(1,0),(1,1),(1,2), ending when the first position wraps.
            var indicesToIterateStack = new Stack<int>();

            for (int i = 0; i < indicesToIterate.Count; i++)
            {
                indicesToIterateStack.Push(i);
            }

            while (indicesToIterateStack.Count > 0)
            {
                int currentIterationdimension = indicesToIterateStack.Pop();

                if (currentIterationdimension == (indicesToIterate.Count - 1))
                {
                    // Yielding comes before advancing, so the last wildcard dimension produces
                    // every value from Lower to Upper.
                    Array.Copy(iterationIndices, currentIndex, iterationIndices.Length);
                    yield return currentIndex;
                }

                int index = indicesToIterate[currentIterationdimension];
                // Held as long so that an Upper bound of int.MaxValue cannot overflow the
                // increment.
                long next = iterationIndices[index] + 1L;

                if (next > _baseTypeInfo.IndexRanges[index].Upper)
                {
                    iterationIndices[index] = _baseTypeInfo.IndexRanges[index].Lower;
                }
                else
                {
                    iterationIndices[index] = (int)next;

                    if (currentIterationdimension < (indicesToIterate.Count - 1))
                    {
                        for (int i = currentIterationdimension; i < indicesToIterate.Count; i++)
                        {
                            indicesToIterateStack.Push(i);
                        }

                        continue;
                    }

                    indicesToIterateStack.Push(currentIterationdimension);
                }
            }
        }
    }
}
