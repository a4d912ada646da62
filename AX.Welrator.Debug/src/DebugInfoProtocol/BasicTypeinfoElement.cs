/*
 * Wraps a basic type record: IsBasicType is always true, and name, scope and bit width are read
 * straight from the record.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class BasicTypeinfoElement : TypeinfoElement<DIBasicType>
    {
        public BasicTypeinfoElement(DIBasicType element, DebugElementMapping mapping) : base(element, mapping) { }

        public override bool IsBasicType => true;
        public override string Name => Element.Name;
        public override uint BitWidth => Element.BitSize;
        protected override Ref? Scope => Element.Scope;
    }
}
