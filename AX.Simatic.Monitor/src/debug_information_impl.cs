/*
 * Loads a program's debug information, either from a connected PLC session or from a file, and
 * wraps it in an object that resolves source locations and routes access expressions to addresses.
 * Both the address mapping and the file-location mapping are built over one shared debug element
 * mapping, so a source path remapping is applied to both. Protocol errors from the debug-info
 * library are turned into MonitorException with one common version message; errors of other types
 * pass through unchanged.
 */
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Monitor
{
    internal class DebugInformationsReader : IDebugInformationsReader
    {
        public IDebugInformation ReadDebugInfos(IOmsSession omsSession, (string sourcePath, string remappedPath)[] sourceMap = null)
        {
            try
            {
                var reader = new DebugInfoReader(new IntegrityHashSource(null, false));

                // The session returns the symbols only after its HMAC check passes, so failures
                // from that check arrive here as MonitorException or SecurityException and are not
                // caught.
                var di = omsSession.ReadDebugSymbols();
                return new DebugInformation(reader.Read(di), sourceMap);
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(DebugInformation.INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        public IDebugInformation ReadDebugInfos(string filepath, (string sourcePath, string remappedPath)[] sourceMap = null)
        {
            var reader = new DebugInfoReader(new IntegrityHashSource(filepath, true));
            // Unlike the session overload, protocol errors from the file are not translated and
            // reach the caller as they are.
            return new DebugInformation(reader.Read(filepath), sourceMap);
        }
    }

    public class DebugLocation
    {
        internal DebugLocation(string name, SourceLocation location)
        {
            Name = name;
            Location = location;
        }

        public string Name { get; }

        /// <summary>
        /// Internal, so callers outside the assembly can only hand a DebugLocation back to
        /// RouteAddresses, not look inside it.
        /// </summary>
        internal SourceLocation Location { get; }
    }

    internal class DebugInformation : IDebugInformation
    {
        private AddressMapping _addressMapping;
        private AccessExpressionParser _expressionParser;
        private FileLocationMapping _fileLocMapping;
        internal const string INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE = "Some debug information is incompatible; the request can not be processes. Please use suitable version of this program.";

        internal DebugInformation(DIContainer debugInfoContainer, (string sourcePath, string remappedPath)[] sourceMap = null)
        {
            _expressionParser = new AccessExpressionParser();

            // One mapping instance backs both lookups below, keeping addresses and file locations
            // resolved against the same data and remappings.
            var mapping = new DebugElementMapping(debugInfoContainer, sourceMap);
            _addressMapping = new AddressMapping(mapping);
            _fileLocMapping = new FileLocationMapping(mapping);
        }

        public AccessExpression ParseAddressExpression(string input)
        {
            return _expressionParser.ParseAddressExpression(input);
        }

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

        public DebugLocation ResolveSourceLocationForFile(string fileName, int line)
        {
            try
            {
                return new DebugLocation($"{fileName}:{line}", _fileLocMapping.ResolveSourceLocationForFile(fileName, line));
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        public IAddressRouting RouteAddresses(AccessExpression expression, DebugLocation location)
        {
            try
            {
                // A null location is passed on as null, and routing then runs without a source
                // location.
                return _addressMapping.RouteAddresses(expression, location?.Location);
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }

        public IAddressRouting RouteAddresses(string input, DebugLocation location)
        {
            AccessExpression expression = ParseAddressExpression(input);
            // Syntax errors are reported with the raw input before any routing is tried.
            if (!expression.Valid)
            {
                throw new MonitorException("Invalid syntax: " + input);
            }

            return RouteAddresses(expression, location);
        }

        public void SourceLocationRemapping(string from, string to)
        {
            // Both mappings receive the same remapping, so address routing and location lookups
            // keep agreeing on source paths.
            _fileLocMapping.SourceLocationRemapping(from, to);
            _addressMapping.SourceLocationRemapping(from, to);
        }
    }
}
