/*
 * Wraps a line and column position in a file. The owning code location is passed in directly; only
 * the file is resolved through the map.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    internal class SourceLocationElement : DebugInfoElement<DISourceLocation>
    {
        public SourceLocationElement(
            DISourceLocation location,
            IDebugElementMap debugElementMap,
            CodeLocationElement parent) : base(location, debugElementMap)
        {
            Parent = parent;
        }

        public override IDebugInfoElement Parent { get; }

        public override string Name => null;

        /// <summary>
        /// Looked up again on every access; the map must resolve the file Ref to a FileElement.
        /// </summary>
        public FileElement File => DebugElementMap.GetElement<FileElement>(Element.File);

        public int Line => Element.Line;

        public int Col => Element.Col;
    }
}
