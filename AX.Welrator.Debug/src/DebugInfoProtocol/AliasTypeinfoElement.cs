/*
 * Wraps an alias type record: it reports the record's own name and scope and never counts as
 * basic. Its bit width comes from the base type, which is resolved through the mapping.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class AliasTypeinfoElement : TypeinfoElement<DIAliasType>
    {
        public AliasTypeinfoElement(DIAliasType element, DebugElementMapping mapping) : base(element, mapping) { }

        public override bool IsBasicType => false;
        public override string Name => Element.Name;
        protected override Ref? Scope => Element.Scope;
        public ITypeInfoElement BaseType => Mapping.GetElement<ITypeInfoElement>(Element.BaseType);

        public override uint BitWidth => BaseType.BitWidth;
    }
}
