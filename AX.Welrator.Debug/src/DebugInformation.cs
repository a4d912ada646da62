/*
 * Answers debug queries against one parsed debug-info container. It parses access expressions,
 * resolves function names or file/line pairs to debug locations, and looks up symbol infos for an
 * expression at an optional location. The constructor builds a single DebugElementMapping and
 * hands it to both the address mapping and the file-location mapping, so both read the same
 * element data. Each resolve and lookup turns a DebugInfoProtocolException into a MonitorException
 * carrying the shared incompatible-version message, and source remappings are applied to both
 * mappings together.
 */
using System.Collections.Generic;
using System.Linq;

using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Implementation for <see cref="IDebugInformation"/>
    /// </summary>
    internal class DebugInformation
        : IDebugInformation
    {
        AccessExpressionParser _expressionParser;
        AddressMapping _addressMapping;
        FileLocationMapping _fileLocMapping;
        /// <summary>
        /// Internal so the PLC reader can raise the same message when parsing the container itself
        /// fails.
        /// </summary>
        internal const string INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE = "Some debug information is incompatible; the request can not be processes. Please use suitable version of this program.";

        /// <summary>
        /// Constructor.
        /// </summary>
        internal DebugInformation(DIContainer debugInfoContainer)
        {
            _expressionParser = new AccessExpressionParser();
            // Built once and shared; both mappings below read from this one instance.
            DebugElementMapping mapping = new DebugElementMapping(debugInfoContainer);
            _addressMapping = new AddressMapping(mapping);
            _fileLocMapping = new FileLocationMapping(mapping);
        }

        /// <inheritdoc/>
        public AccessExpression ParseAddressExpression(string input)
            => _expressionParser.ParseAddressExpression(input);

        /// <inheritdoc/>
        public DebugLocation ResolveSourceLocationForFunction(string functionName)
        {
            try
            {
                return new DebugLocation(functionName, _fileLocMapping.ResolveSourceLocationForFunction(functionName));
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        /// <inheritdoc/>
        public DebugLocation ResolveSourceLocationForFile(string fileName, int line)
        {
            try
            {
                return new DebugLocation(string.Format("{0}:{1}", fileName, line), _fileLocMapping.ResolveSourceLocationForFile(fileName, line));
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        /// <inheritdoc/>
        public IEnumerable<ISymbolInfo> GetSymbolInfos(AccessExpression expression, DebugLocation location)
        {
            try
            {
                // A null location passes a null source location on to the address mapping.
                return _addressMapping.GetSymbolInfos(expression, location?.SourceLocation);
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        /// <inheritdoc/>
        public IEnumerable<ISymbolInfo> GetSymbolInfos(string input, DebugLocation location)
        {
            var expression = ParseAddressExpression(input);
            // Syntax errors surface as a MonitorException naming the raw input, not as an
            // invalid-expression result.
            if (!expression.Valid)
            {
                throw new MonitorException($"Invalid syntax: {input}");
            }
            return GetSymbolInfos(expression, location);
        }

        /// <inheritdoc/>
        public void SourceLocationRemapping(string from, string to)
        {
            // Both mappings get the same remapping, so file resolution and symbol lookup keep
            // agreeing on paths.
            _fileLocMapping.SourceLocationRemapping(from, to);
            _addressMapping.SourceLocationRemapping(from, to);
        }
    }
}
