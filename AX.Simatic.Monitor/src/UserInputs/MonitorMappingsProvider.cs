/*
 * Turns a list of user-entered symbols into monitor mappings, using the debug information and
 * block information from the base class.
 */
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.PlcCommands;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.UserInputs
{
    internal class MonitorMappingsProvider : MappingProviderBase, IMonitorMappingsProvider
    {
        internal MonitorMappingsProvider(IDebugInformation debugInformation, IPlcBlockInfos blockInfo)
            : base(debugInformation, blockInfo)
        {
        }

        public MonitorMappings GetMapping(IList<string> userInput)
        {
            // Each call builds a new mapping from the list as given, and nothing is cached.
            return new MonitorMappings(DebugInformation, BlockInfo, userInput);
        }
    }
}
