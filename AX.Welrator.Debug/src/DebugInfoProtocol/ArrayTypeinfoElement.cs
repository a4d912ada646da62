/*
 * Wraps an array type record. The constructor turns each dimension's bounds into an IndexRange
 * once. The element type is resolved through the mapping on every access, and the bit width is
 * read straight from the record.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class ArrayTypeinfoElement : TypeinfoElement<DIArrayType>
    {
        public ArrayTypeinfoElement(DIArrayType element, DebugElementMapping mapping) : base(element, mapping)
        {
            // Dimensions 1..10 and 0..3 give two ranges, so ArrayDimensions is 2; the read-only
            // wrapper keeps callers from changing the list.
            IndexRanges = Element.Dimensions.Select(z => new IndexRange(z.Lower, z.Upper)).ToList().AsReadOnly();
        }

        public override bool IsBasicType => false;
        public override string Name => Element.Name;
        protected override Ref? Scope => Element.Scope;

        public override ITypeInfoElement IndexedElementType => Mapping.GetElement<ITypeInfoElement>(Element.ElementaryType);
        public override IReadOnlyList<IndexRange> IndexRanges { get; }

        public override uint BitWidth => Element.BitSize;

        public override bool IsArrayType => true;
        public override int ArrayDimensions => IndexRanges.Count;
        public override ITypeInfo ElementType => IndexedElementType;
    }
}
