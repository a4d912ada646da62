/*
 * Lists the areas a direct address can refer to, and the kinds of block data area.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct
{
    public enum DirectArea
    {
        Input,
        Output,
        Memory,
        TsL
    }
    
    public enum DirectDBArea
    {
        Classic,
        Retain,
        Volatile
    }
}
