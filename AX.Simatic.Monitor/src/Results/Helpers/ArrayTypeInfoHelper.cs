/*
 * Splits the raw bytes of an array value into one TypeResult per element, each named by its index
 * tuple such as "[2,1]". GetSubResults takes the element size and count from the array type info.
 * It slices each element at a fixed stride and names it through CalculateIndicesFromFlat and
 * GetStringFromIndices. Dimension lengths are rebuilt from IndexRanges on every call.
 */
using AX.Welrator.DebugInfo.Format;
using AX.Welrator.Monitor.Results.TypeResults;
using AX.Welrator.OMS.Commons.Endianess;
using System.Collections.Generic;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.Results.Helpers
{
    /// <summary>
    /// Help class that determines a list of all results for the given array type.
    /// </summary>
    internal class ArrayTypeInfoHelper
    {
        internal ArrayTypeInfoHelper(ArrayTypeinfoElement arrayTypeinfoElement)
        {
            _arrayTypeinfoElement = arrayTypeinfoElement;
        }

        internal List<TypeResult> GetSubResults(byte[] typeResultData, IntegerEndianess? integerEndianess)
        {
            var results = new List<TypeResult>();
            var arrayElementType = _arrayTypeinfoElement.IndexedElementType;
            // Element size in bytes, e.g. BitWidth 16 gives 2; the check below rejects widths such
            // as 12 that would leave a partial byte.
            int sizeOfOneArrayElement = (int) arrayElementType.BitWidth / 8;
            if ((int) arrayElementType.BitWidth % 8 > 0)
            {
                throw new MonitorException("BitWidth not divisible by 8!");
            }
            int elementCount = GetArrayElementCount();
            // The stride may be larger than one element when elements are padded; e.g. 24 bytes
            // for 4 elements of 4 bytes gives stride 6, reading bytes 0..4, 6..10, 12..16, 18..22.
            // A data length not divisible by the element count leaves trailing bytes that are ignored.
            int stride = typeResultData.Length / elementCount;
            if (stride < sizeOfOneArrayElement)
            {
                throw new MonitorException("Array data too short for its elements!");
            }
            // Elements are visited in flat order, so the last dimension varies fastest in the
            // generated names.
            for (int flat = 0; flat < elementCount; ++flat)
            {
                int i = flat * stride;
                // The range slice copies the element's bytes into a new array, and the stride
                // check above keeps the last slice inside the data.
                var elementData = typeResultData[i..(i + sizeOfOneArrayElement)];
                // flat is the element number; i is its byte offset.
                var indices = CalculateIndicesFromFlat(flat);
                var elementName = GetStringFromIndices(indices);
                // An element whose type is itself an array recurses through the TypeResult
                // constructor into a new helper.
                results.Add(new TypeResult(elementName, arrayElementType, elementData, integerEndianess));
            }
            return results;
        }

        /// <summary>
        /// Product of the dimension lengths from fromIndex to the end, i.e. how many flat positions
        /// one step in dimension fromIndex-1 spans; past the last dimension the product stays 1.
        /// </summary>
        private int MultiplyDims(int[] dims, int fromIndex)
        {
            int multiplied = 1;
            for (int dim = fromIndex; dim < dims.Length; ++dim)
            {
                multiplied *= dims[dim];
            }
            return multiplied;
        }

        private int[] GetArrayDimLengths()
        {
            var lengths = new int[_arrayTypeinfoElement.IndexRanges.Count];
            for (int i = 0; i < _arrayTypeinfoElement.IndexRanges.Count; ++i)
            {
                var indexRange = _arrayTypeinfoElement.IndexRanges[i];
                // Bounds are inclusive, so a range 1..3 has length 3.
                lengths[i] = indexRange.Upper - indexRange.Lower + 1;
            }
            return lengths;
        }

        internal string GetStringFromIndices(int[] indices)
        {
            string indicesString = string.Join(',', indices);
            indicesString = '[' + indicesString + ']';
            return indicesString;
        }

        /// <summary>
        /// Converts a zero-based flat position to per-dimension indices in row-major order,
        /// shifting each by its lower bound; for ranges [1..2, 0..2] and flat 4: 4/3 = 1, remainder
        /// 1, index 1+1 = 2, then 1/1 = 1, index 1+0 = 1, giving [2,1].
        /// </summary>
        internal int[] CalculateIndicesFromFlat(int index)
        {
            int[] dims = GetArrayDimLengths();
            int modInd = index;
            int[] indices = new int[dims.Length];
            for (int i = 0; i < dims.Length; ++i)
            {
                int multiplied = MultiplyDims(dims, i + 1);
                int div = modInd / multiplied;
                modInd -= div * multiplied;
                indices[i] = div + _arrayTypeinfoElement.IndexRanges[i].Lower;
            }
            return indices;
        }

        private int GetArrayElementCount()
        {
            // With no index ranges the count stays 1.
            int elementCount = 1;
            foreach (var indexRange in _arrayTypeinfoElement.IndexRanges)
            {
                elementCount *= indexRange.Upper - indexRange.Lower + 1;
            }
            return elementCount;
        }

        ArrayTypeinfoElement _arrayTypeinfoElement;
    }
}
