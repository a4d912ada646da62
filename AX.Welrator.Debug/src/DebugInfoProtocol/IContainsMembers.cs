using System.Collections.Generic;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Symbol that contains <see cref="IMember"/>s.
    /// </summary>
    /// <typeparam name="T">Member type</typeparam>
    internal interface IContainsMembers<T> where T : IMember
    {
        /// <summary>
        /// Members of this symbol.
        /// </summary>
        IEnumerable<T> Members { get; }

        /// <summary>
        /// Tries to get a <see cref="ITypeMember"/> by it's name.
        /// </summary>
        bool TryGetMember(string name, out T member);
    }
}
