/*
 * Resolves every variable of one watch point definition at its location, splits the results into
 * valid and invalid lists, and builds the WatchPoint from the instruction and the addresses of the
 * valid ones. The split is made once in the constructor, so both lists are fixed afterwards.
 * Invalid variables are left out of the WatchPoint but stay reachable through InvalidMappingInfos.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.Mapping.MappingInfos
{
    internal class WatchPointMappingInfo
    {
        private WatchPointDefinition _watchPointDefinition;
        internal DebugLocation DebugLocation => _watchPointDefinition.Location;
        /// <summary>
        /// Read on each access from the stored definition's location.
        /// </summary>
        internal uint Instruction => DebugLocation.SourceLocation.CodeLocation.Instruction;

        internal List<MapToMonDataAddress> MappingInfos { get; } = new List<MapToMonDataAddress>();
        internal List<MapToMonDataAddress> ValidMappingInfos { get; }
        internal List<MapToMonDataAddress> InvalidMappingInfos { get; }

        internal WatchPointMappingInfo(IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos, WatchPointDefinition watchPointDefinition)
        {
            if (debugInformation == null)
            {
                throw new System.ArgumentNullException(nameof(debugInformation));
            }

            if (watchPointDefinition == null)
            {
                throw new System.ArgumentNullException(nameof(watchPointDefinition));
            }

            _watchPointDefinition = watchPointDefinition;
            // plcBlockInfos is not checked here; a null one makes each MapToMonDataAddress throw
            // ArgumentNullException from its base constructor.
            this.MappingInfos = this.GetWatchVariableMappingInfo(debugInformation, plcBlockInfos, watchPointDefinition);

            ValidMappingInfos = this.MappingInfos.Where(info => info.Valid).ToList();
            InvalidMappingInfos = this.MappingInfos.Where(info => !info.Valid).ToList();
        }

        private List<MapToMonDataAddress> GetWatchVariableMappingInfo(IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos, WatchPointDefinition watchPointDefinition)
        {
            var mappingInfos = new List<MapToMonDataAddress>();

            // Every name is resolved at the same location, and a name that fails to resolve yields
            // an invalid entry rather than an exception.
            foreach(var variableName in watchPointDefinition.VariableNames)
            {
                var mapping = new MapToMonDataAddress(debugInformation, plcBlockInfos, variableName, watchPointDefinition.Location);
                mappingInfos.Add(mapping);
            }

            return mappingInfos;
        }

        internal WatchPoint GetWatchPoint()
        {
            var monitorDataAddresses = new List<MonitorDataAddress>();
            foreach (var info in ValidMappingInfos)
            {
                // One variable can resolve to several symbols, each adding its own address, so
                // this list can be longer than ValidMappingInfos.
                monitorDataAddresses.AddRange(info.SymbolsMapping.Select(x => x.monitorDataAddress));
            }
            return new WatchPoint(Instruction, monitorDataAddresses);
        }
    }
}
