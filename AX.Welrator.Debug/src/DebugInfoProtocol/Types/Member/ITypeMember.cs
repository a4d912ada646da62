/*
 * A member that also carries its relative bit offset.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Types.Member
{
    internal interface ITypeMember: IMember, IDebugInfoElement
    {
        uint RelativeBitOffset { get; }
    }
}
