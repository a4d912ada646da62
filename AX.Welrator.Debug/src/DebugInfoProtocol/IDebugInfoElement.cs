/*
 * A named debug info element linked to its parent, with its name split into parts.
 */
using System.Collections.Generic;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    internal interface IDebugInfoElement
    {
        IDebugInfoElement Parent { get; }

        IEnumerable<string> GetNameParts();

        string Name { get; }
    }
}
