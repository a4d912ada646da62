/*
 * Describes an enumeration type by delegating to its base type, which is resolved through the
 * element map on each access. Basic-ness, bit width and ElementType all come from that base. An
 * enum over a basic type therefore counts as basic, and AddressMapping can bind direct addresses
 * to it.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIEnumType = AX.Welrator.DebugInfo.Format.DIEnumType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;


namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class EnumTypeinfoElement : TypeinfoElement<DIEnumType>
    {
        public EnumTypeinfoElement(DIEnumType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {

        }

        public override bool IsBasicType => this.BaseType.IsBasicType;

        public override string Name => this.Element.Name;

        protected override Ref Scope => this.Element.Scope;

        public ITypeInfoElement BaseType
        {
            get
            {
                return this.DebugElementMap.GetElement<ITypeInfoElement>(this.Element.BaseType);
            }
        }

        public override Addresses.ITypeInfo ElementType => this.BaseType;

        public override bool IsEnumType => true;

        public override uint BitWidth => this.BaseType.BitWidth;
    }
}
