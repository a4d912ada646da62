/*
 * Enumerates four block kinds: OB, Function, FunctionBlock and DataBlock.
 */
namespace AX.Welrator.Debug
{
    public enum BlockType
    {
        OB,
        Function,
        FunctionBlock,
        DataBlock,
    }
}
