/*
 * A debug info element that is a member with a type.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Types.Member
{
    internal interface IMember: IDebugInfoElement
    {
        ITypeInfoElement Type { get; }
    }
}
