/*
 * Joins member lookup, indexed access and type shape into one debug type element, and adds whether
 * the type is global.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal interface ITypeInfoElement: IContainsMembers<ITypeMember>, IIndexableAccess, ITypeInfo
    {
        bool IsGlobalType { get; }
    }
}
