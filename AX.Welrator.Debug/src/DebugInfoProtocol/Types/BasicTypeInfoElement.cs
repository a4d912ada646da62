/*
 * Wraps a DIBasicType as an elementary type, reading its name, bit size and scope straight from
 * the element. Reporting IsBasicType as true is what lets AddressMapping bind a direct address to
 * it.
 */
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DIBasicType = AX.Welrator.DebugInfo.Format.DIBasicType;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class BasicTypeinfoElement : TypeinfoElement<DIBasicType>
    {
        public BasicTypeinfoElement(DIBasicType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {

        }

        public override bool IsBasicType => true;

        public override string Name => this.Element.Name;

        public override uint BitWidth => this.Element.BitSize;
        protected override Ref Scope => this.Element.Scope;
    }
}
