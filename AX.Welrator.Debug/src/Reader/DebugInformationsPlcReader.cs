using System;
using System.Buffers;

using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.Reader
{
    /// <summary>
    /// Read <see cref="IDebugInformation"/> from PLC
    /// </summary>
    internal class DebugInformationsPlcReader : IDebugInformationsReader
    {
        IDebugSymbolsReader _debugSymbolReader;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="debugSymbolReader">Debug symbol reader object</param>
        internal DebugInformationsPlcReader(IDebugSymbolsReader debugSymbolReader)
        {
            _debugSymbolReader = debugSymbolReader;
        }

        /// <summary>
        /// Read debug information
        /// </summary>
        /// <returns>Return <see cref="IDebugInformation"/> implementaion object.</returns>
        public IDebugInformation Read()
        {
            // Only protocol errors are translated; failures while reading from the controller
            // propagate unchanged.
            try
            {
                ReadOnlyMemory<byte> debugSymbols = _debugSymbolReader.ReadDebugSymbols();
                // The sequence wraps the memory without copying it, so the parser reads the
                // symbols in place.
                DIContainer debugInfoContainer = DIContainer.Parser.ParseFrom(new ReadOnlySequence<byte>(debugSymbols));
                return new DebugInformation(debugInfoContainer);
            }
            catch (DebugInfoProtocolException e)
            {
                throw new MonitorException(DebugInformation.INCOMPATIBLE_VERSION_EXCEPTION_MESSAGE, e);
            }
        }
    }
}
