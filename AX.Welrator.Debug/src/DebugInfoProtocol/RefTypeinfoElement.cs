/*
 * Wraps a reference type record, exposing its name, its scope and the referenced base type
 * resolved through the mapping; it never counts as a basic type.
 */
using System;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class RefTypeinfoElement : TypeinfoElement<DIRefType>
    {
        public RefTypeinfoElement(DIRefType element, DebugElementMapping mapping) : base(element, mapping) { }

        public override bool IsBasicType => false;
        public override string Name => Element.Name;
        protected override Ref? Scope => Element.Scope;
        public ITypeInfoElement BaseType => Mapping.GetElement<ITypeInfoElement>(Element.BaseType);

        public override uint BitWidth => throw new NotImplementedException();
    }
}
