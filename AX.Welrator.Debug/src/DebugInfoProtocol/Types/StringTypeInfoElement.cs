/*
 * Describes a string type. BitWidth is the size stored on the string element itself, while the
 * character type is resolved through the element map and exposed as ElementType.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIStringType = AX.Welrator.DebugInfo.Format.DIStringType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class StringTypeinfoElement : TypeinfoElement<DIStringType>
    {
        public StringTypeinfoElement(DIStringType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {

        }

        public override bool IsBasicType => false;

        public override bool IsStringType => true;

        /// <summary>
        /// Decided only by character width: an 8-bit character gives false and a 16-bit one gives
        /// true.
        /// </summary>
        public override bool IsWStringType => this.CharType.BitWidth > 8;

        public override string Name => this.Element.Name;

        public override uint BitWidth => this.Element.BitSize;

        protected override Ref Scope => this.Element.Scope;

        public ITypeInfoElement CharType
        {
            get
            {
                return this.DebugElementMap.GetElement<ITypeInfoElement>(this.Element.CharType);
            }
        }

        public override Addresses.ITypeInfo ElementType => this.CharType;
    }
}
