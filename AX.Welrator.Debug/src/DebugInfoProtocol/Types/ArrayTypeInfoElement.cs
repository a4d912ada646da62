/*
 * Describes an array type. Dimension bounds are read once into IndexRanges, and the total element
 * count is derived from them at construction. The element type is resolved through the element map
 * on each access and serves as both IndexedElementType and ElementType. Whether the array counts
 * as a reference type follows that element type.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIArrayType = AX.Welrator.DebugInfo.Format.DIArrayType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class ArrayTypeinfoElement : TypeinfoElement<DIArrayType>
    {
        public ArrayTypeinfoElement(DIArrayType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            this.IndexRanges = this.Element.Dimensions.Select(z => new IndexRange(z.Lower, z.Upper)).ToList().AsReadOnly();
            this.ArrayElementsCount = GetElementsCount(this.IndexRanges);
        }

        public override bool IsBasicType => false;

        public override string Name => this.Element.Name;

        protected override Ref Scope => this.Element.Scope;
        public override ITypeInfoElement IndexedElementType => this.DebugElementMap.GetElement<ITypeInfoElement>(this.Element.ElementaryType);
        public override IReadOnlyList<IndexRange> IndexRanges { get; }

        /// <summary>
        /// Read as stored on the array element, not derived from the element type and the count.
        /// </summary>
        public override uint BitWidth => this.Element.BitSize;

        public override bool IsArrayType => true;

        public override bool IsRefType => this.ElementType.IsRefType;

        public override int ArrayDimensions => this.IndexRanges.Count;

        public override uint ArrayElementsCount { get; }

        public override Addresses.ITypeInfo ElementType => this.IndexedElementType;

        private uint GetElementsCount(IEnumerable<IndexRange> indexRanges)
        {
            var count = 1;
            foreach (var indexRange in indexRanges)
            {
                // Each dimension contributes Upper - Lower + 1 elements, counting both bounds.
                // Ranges 0..9 and 1..3 give 10 * 3 = 30. With no dimensions the loop does not run
                // and the count is 1.
                count *= indexRange.Upper - indexRange.Lower + 1;
            }
            return (uint)count;
        }
    }
}
