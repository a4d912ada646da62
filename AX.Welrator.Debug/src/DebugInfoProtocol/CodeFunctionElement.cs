using AX.Welrator.Debug.DebugInfoProtocol.Block;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class CodeFunctionElement : DebugInfoElement<DIFunction>
    {
        /// <summary>
        /// A function either embeds its block or refers to one; an embedded block is wrapped once,
        /// so its code locations keep one key, while a reference returns the shared mapped instance.
        /// </summary>
        private BlockElement _block;

        public BlockElement Block
        {
            get
            {
                if (Element.BlockRef == null)
                {
                    return _block ??= new BlockElement(Element.Block, DebugElementMap);
                }
                else
                {
                    return DebugElementMap.GetElement<BlockElement>(Element.BlockRef);
                }
            }
        }
        public CodeFunctionElement(DIFunction element, IDebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            // Computed once at construction and cached.
            FullName = GetFullName();
        }

        public override IDebugInfoElement Parent
        {
            get => DebugElementMap.GetElement(Element.Scope);
        }

        public override string Name => Element.Name;
        public string FullName { get; }
    }
}
