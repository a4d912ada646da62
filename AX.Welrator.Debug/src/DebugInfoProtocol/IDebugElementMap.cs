/*
 * Looks up debug info elements by reference id, optionally as a given class type, or lists every
 * element of one type.
 */
using System.Collections.Generic;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    internal interface IDebugElementMap
    {
        internal IDebugInfoElement GetElement(Ref id);

        internal T GetElement<T>(Ref id) where T : class;

        internal List<T> GetElements<T>() where T : class;
    }
}
