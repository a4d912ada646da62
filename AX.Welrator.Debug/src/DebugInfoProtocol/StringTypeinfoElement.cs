/*
 * Wraps a string type record: the bit width comes from the record, and the character type is
 * resolved through the mapping. Characters wider than 8 bits make it a wide string, so a 16-bit
 * character type gives IsWStringType true.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class StringTypeinfoElement : TypeinfoElement<DIStringType>
    {
        public StringTypeinfoElement(DIStringType element, DebugElementMapping mapping) : base(element, mapping) { }

        public override bool IsBasicType => false;
        public override bool IsStringType => true;
        public override bool IsWStringType => CharType.BitWidth > 8;
        public override string Name => Element.Name;
        public override uint BitWidth => Element.BitSize;
        protected override Ref? Scope => Element.Scope;
        public ITypeInfoElement CharType => Mapping.GetElement<ITypeInfoElement>(Element.CharType);
        public override ITypeInfo ElementType => CharType;
    }
}
