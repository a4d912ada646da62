/*
 * Type member that also carries its bit offset within the containing type.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol
{
    internal interface ITypeMember : IMember, IDebugInfoElement
    {
        uint RelativeBitOffset { get; }
    }
}
