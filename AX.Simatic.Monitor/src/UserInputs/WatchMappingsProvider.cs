/*
 * Turns watch point definitions into watch mappings, using the debug information and block
 * information held by the base class.
 */
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.PlcCommands;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.UserInputs
{
    internal class WatchMappingsProvider : MappingProviderBase, IWatchMappingsProvider
    {
        private (string main, string transit) SourceRemapping
        {
            get;
            set;
        }

        internal WatchMappingsProvider(IDebugInformation debugInformation, IPlcBlockInfos blockInfo)
            : base(debugInformation, blockInfo)
        {
        }

        /// <summary>
        /// Each call builds a new mapping from the given definitions. The list is passed on as
        /// given rather than copied here.
        /// </summary>
        public WatchMappings GetMapping(List<WatchPointDefinition> watchPointDefinitions)
        {
            return new WatchMappings(DebugInformation, BlockInfo, watchPointDefinitions);
        }
    }
}
