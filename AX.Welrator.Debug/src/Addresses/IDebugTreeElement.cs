/*
 * Declares a tree node whose children are selected by a symbol path element.
 */
using System.Collections.Generic;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses
{
    internal interface IDebugTreeElement
    {
        IEnumerable<IDebugTreeElement> GetChildren(SymbolPathElement symbolPathElement);
    }
}
