/*
 * Declares lookups over program debug information: parsing address expressions, finding a
 * DebugLocation for a function or for a file and line, routing addresses for a location, and
 * remapping source paths.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Monitor
{
    interface IDebugInformation
    {
        AccessExpression ParseAddressExpression(string input);
        DebugLocation ResolveSourceLocationForFunction(string functionName);
        DebugLocation ResolveSourceLocationForFile(string fileName, int line);
        IAddressRouting RouteAddresses(AccessExpression expression, DebugLocation location);
        IAddressRouting RouteAddresses(string input, DebugLocation location);
        void SourceLocationRemapping(string from, string to);
    }
}
