/*
 * Kinds of block that a Callee can refer to, stored by the serializer as each member's integer
 * value.
 */
namespace AX.Welrator.Loadable.Format
{
    public enum BlockType
    {
        OB,
        Function,
        Datablock,
        SystemFunction,
        FunctionBlock
    }
}
