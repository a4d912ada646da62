/*
 * Names a block and carries its signature and code signature bytes.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Block
{
    internal interface IBlock
    {
        string Name { get; }
        byte[] Signature { get; }
        byte[] CodeSignature { get; }
    }
}
