/*
 * Describes an alias type, which never counts as basic even when its base type is basic. The base
 * type is looked up through the element map on every access. The bit width is always taken from
 * that base type.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIAliasType = AX.Welrator.DebugInfo.Format.DIAliasType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;


namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class AliasTypeinfoElement : TypeinfoElement<DIAliasType>
    {
        public AliasTypeinfoElement(DIAliasType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {

        }

        public override bool IsBasicType => false;

        public override string Name => this.Element.Name;

        protected override Ref Scope => this.Element.Scope;
        public ITypeInfoElement BaseType
        {
            get
            {
                return this.DebugElementMap.GetElement<ITypeInfoElement>(this.Element.BaseType);
            }
        }

        /// <summary>
        /// Delegates to the base type, so an alias of an alias follows the chain until it reaches a
        /// type with its own width.
        /// </summary>
        public override uint BitWidth => this.BaseType.BitWidth;
    }
}
