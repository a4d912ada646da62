/*
 * Base for the mapping providers. It holds the debug information and block information that each
 * provider passes on to the mappings it builds, and rejects null for either one.
 */
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using System;

namespace AX.Welrator.Monitor.UserInputs
{
    internal abstract class MappingProviderBase
    {
        public IDebugInformation DebugInformation { get; }

        public IPlcBlockInfos BlockInfo { get; }

        internal MappingProviderBase(IDebugInformation debugInformation, IPlcBlockInfos blockInfo)
        {
            DebugInformation = debugInformation ?? throw new ArgumentNullException(nameof(debugInformation));
            BlockInfo = blockInfo ?? throw new ArgumentNullException(nameof(blockInfo));
        }
    }
}
