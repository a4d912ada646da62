/*
 * Describes a reference type. It reports IsRefType as true and resolves its base type through the
 * element map on demand. BitWidth throws, so callers must check IsRefType before asking for a
 * width. Composite types drop members of such types, and arrays inherit IsRefType from their
 * element type.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIRefType = AX.Welrator.DebugInfo.Format.DIRefType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;

using System;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class RefTypeinfoElement : TypeinfoElement<DIRefType>
    {
        public RefTypeinfoElement(DIRefType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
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

        public override uint BitWidth => throw new NotSupportedException();

        public override bool IsRefType => true;
    }
}
