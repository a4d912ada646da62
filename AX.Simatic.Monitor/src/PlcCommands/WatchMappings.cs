/*
 * Collects watch point definitions that must all lie in the same code block and builds one watch
 * point mapping per definition. The constructor checks that the definitions share the first
 * definition's block. It looks that block up in the PLC block infos to get its type and number,
 * and it takes the code signature from the first definition's location. GetWatchPoints then turns
 * each mapping into a watch point in definition order.
 */
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Monitor.Mapping.MappingInfos;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.TIS.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using BlockType = AX.Welrator.Monitor.OMSImplementation.PlcExplore.BlockType;

namespace AX.Welrator.Monitor.PlcCommands
{
    class WatchMappings
    {
        internal BlockType BlockType { get; }
        internal uint BlockNumber { get; }
        internal byte[] CodeSignature { get; }

        internal List<WatchPointMappingInfo> WatchPointMappings { get; } = new List<WatchPointMappingInfo>();

        internal WatchMappings(
             IDebugInformation debugInformation,
             IPlcBlockInfos plcBlockInfos,
             List<WatchPointDefinition> watchPointDefinitions)
        {
            if (debugInformation == null)
            {
                throw new ArgumentNullException(nameof(debugInformation));
            }

            // A null list and an empty list are both rejected before First is called, so First
            // cannot fail on an empty list.
            if (watchPointDefinitions == null || !watchPointDefinitions.Any())
            {
                throw new ArgumentNullException(nameof(watchPointDefinitions));
            }

            // The first definition is the reference for the block check and for the block lookup
            // below.
            var firstCodeAddress = watchPointDefinitions.First().Location;

            // A single definition located in a different block rejects the whole set.
            if (watchPointDefinitions
                .Any(x => 
                    !x.Location.SourceLocation.CodeLocation.IsSameBlockAs(
                        firstCodeAddress.SourceLocation.CodeLocation)))
            {
                throw new MonitorException("Inconsistent block types and/or block number");
            }

            // The lookup uses the function name and signature of the first location. BlockType and
            // BlockNumber come from the PLC, while CodeSignature comes from the debug location.
            var plcBlockInfo =
                plcBlockInfos.GetBlockInfo(
                    firstCodeAddress.SourceLocation.CodeLocation.FunctionName,
                    firstCodeAddress.SourceLocation.CodeLocation.Signature);

            BlockType = plcBlockInfo.BlockType;
            BlockNumber = plcBlockInfo.BlockNumber;
            CodeSignature = firstCodeAddress.SourceLocation.CodeLocation.CodeSignature;

            // This assignment replaces the empty list created by the property initializer.
            WatchPointMappings = GetWatchPointMappings(
                debugInformation,
                plcBlockInfos,
                watchPointDefinitions);
        }

        /// <summary>
        /// Builds one mapping per definition, in the same order as the definitions.
        /// </summary>
        private List<WatchPointMappingInfo> GetWatchPointMappings(
            IDebugInformation debugInformation,
            IPlcBlockInfos plcBlockInfos,
            List<WatchPointDefinition> watchPointDefinitions)
        {
            var resultList = new List<WatchPointMappingInfo>();

            foreach (var watchPointDefinition in watchPointDefinitions)
            {
                resultList.Add( new WatchPointMappingInfo(
                    debugInformation, 
                    plcBlockInfos, 
                    watchPointDefinition));
            }

            return resultList;
        }

        /// <summary>
        /// Produces one watch point per mapping, in the same order as the definitions.
        /// </summary>
        internal List<WatchPoint> GetWatchPoints()
        {
            var resultList = new List<WatchPoint>();

            foreach (var watchPointMapping in this.WatchPointMappings)
            {
                resultList.Add(watchPointMapping.GetWatchPoint());
            }

            return resultList;
        }
    }
}
