using System.Collections.Generic;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Entry point for turning user expressions and source positions into symbols with addresses.
    /// </summary>
    internal interface IDebugInformation
    {
        /// <summary>
        /// Parses a expression.
        /// </summary>
        /// <param name="input">One or more expression.
        ///  Supported formats: symbol, qualified symbol, number, direct variable, expression concatenation by ','</param>
        /// <returns>The parsed expression</returns>
        AccessExpression ParseAddressExpression(string input);

        DebugLocation ResolveSourceLocationForFunction(string functionName);

        DebugLocation ResolveSourceLocationForFile(string fileName, int line);

        /// <summary>
        /// A single expression may yield several symbols, for example one per element of a wildcard
        /// array access.
        /// </summary>
        IEnumerable<ISymbolInfo> GetSymbolInfos(AccessExpression expression, DebugLocation location);

        IEnumerable<ISymbolInfo> GetSymbolInfos(string input, DebugLocation location);

        /// <summary>
        /// Maps source locations recorded under one name to another name.
        /// </summary>
        void SourceLocationRemapping(string from, string to);
    }
}
