/*
 * Wraps an enumeration type record. Its basic flag, bit width and element type all come from the
 * base type resolved through the mapping, so an enum over a basic integer counts as basic too.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class EnumTypeinfoElement : TypeinfoElement<DIEnumType>
    {
        public EnumTypeinfoElement(DIEnumType element, DebugElementMapping mapping) : base(element, mapping) { }

        public override bool IsBasicType => BaseType.IsBasicType;
        public override string Name => Element.Name;
        protected override Ref? Scope => Element.Scope;
        public ITypeInfoElement BaseType => Mapping.GetElement<ITypeInfoElement>(Element.BaseType);
        public override ITypeInfo ElementType => BaseType;
        public override bool IsEnumType => true;
        public override uint BitWidth => BaseType.BitWidth;
    }
}
