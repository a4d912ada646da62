/*
 * Wraps a code location. Its scope is resolved through the shared map on each read, and its source
 * location is built once at construction, receiving this element.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class CodeLocationElement : DebugInfoElement<DICodeLocation>
    {
        public override IDebugInfoElement Parent { get => DebugElementMap.GetElement(Element.Scope); }
        /// <summary>
        /// Null if the scope is not a function element, because the typed lookup returns default on
        /// a type mismatch.
        /// </summary>
        public CodeFunctionElement Function { get => DebugElementMap.GetElement<CodeFunctionElement>(Element.Scope); }
        public uint Sac { get => Element.Sac; }

        public override string Name => null;

        public SourceLocationElement Location { get; }
        public CodeLocationElement(DICodeLocation element, IDebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            Location = new SourceLocationElement(element.Location, debugElementMap, this);
        }
    }
}
