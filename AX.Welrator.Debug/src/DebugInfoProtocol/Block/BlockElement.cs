/*
 * Wraps a DIBlock as a debug element with no parent. It takes its name from the block and copies
 * both signatures to byte arrays once, at construction.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Block;
using DIBlock = AX.Welrator.DebugInfo.Format.DIBlock;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;


namespace AX.Welrator.Debug.DebugInfoProtocol.Block
{
    internal class BlockElement : DebugInfoElement<DIBlock>, IBlock
    {
        public BlockElement(DIBlock element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            // The ?. leaves a signature property null when the block carries no such signature.
            this.Signature = Element.Signature?.ToByteArray();
            this.CodeSignature = Element.CodeSignature?.ToByteArray();
        }

        public override IDebugInfoElement Parent => null;

        public override string Name => this.Element.Name;

        public byte[] Signature { get; }
        public byte[] CodeSignature { get; }
    }
}
