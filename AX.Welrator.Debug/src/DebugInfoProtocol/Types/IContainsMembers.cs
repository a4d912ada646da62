/*
 * Gives a type's members as a sequence and looks one up by name, Try style.
 */
using System.Collections.Generic;
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal interface IContainsMembers<T> where T : IMember
    {
        IEnumerable<T> Members { get; }

        bool TryGetMember(string name, out T member);
    }
}
