using AX.Welrator.Debug.Addresses;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Type information that combines members, array indexing and type data.
    /// </summary>
    internal interface ITypeInfoElement : IDebugInfoElement, IContainsMembers<ITypeMember>, IIndexableAccess, ITypeInfo
    {
        /// <summary>
        /// Gets a value that indicates whether this is a global type.
        /// </summary>
        bool IsGlobalType { get; }
    }
}
