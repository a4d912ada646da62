/*
 * Resolves user-entered symbol strings into monitor data addresses and separates the ones that
 * resolved from the ones that did not. The constructor maps every input in order and then splits
 * the results once into valid and invalid lists. GetAllValidAddresses flattens the symbol mappings
 * of the valid inputs into one address list.
 */
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Monitor.Mapping;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.TIS.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;


namespace AX.Welrator.Monitor.PlcCommands
{
    class MonitorMappings
    {

        internal List<MapToMonDataAddress> MappingInfos { get; } = new List<MapToMonDataAddress>();
        internal List<MapToMonDataAddress> ValidMappingInfos { get; }
        internal List<MapToMonDataAddress> InvalidMappingInfos { get; }

        internal MonitorMappings(
            IDebugInformation debugInformation,
            IPlcBlockInfos plcBlockInfos,
            IList<string> userInput)
        {
            if (debugInformation == null)
            {
                throw new ArgumentNullException(nameof(debugInformation));
            }

            if (userInput == null)
            {
                throw new ArgumentNullException(nameof(userInput));
            }

            // An empty input list is rejected with the same exception type as a null one.
            if (!userInput.Any())
            {
                throw new ArgumentNullException(nameof(userInput));
            }

            foreach (var singleInput in userInput)
            {
                // Each input is mapped on its own and without a debug location, so one input that
                // fails does not stop the others.
                MappingInfos.Add(new MapToMonDataAddress(
                    debugInformation,
                    plcBlockInfos,
                    singleInput,
                    debugLocation: null));
            }

            // Both lists are filtered once here, so they do not reflect anything added to
            // MappingInfos later.
            ValidMappingInfos = MappingInfos
                .Where(info => info.Valid)
                .ToList();
            InvalidMappingInfos = MappingInfos
                .Where(info => !info.Valid)
                .ToList();
        }

        /// <summary>
        /// One input can contribute several addresses; for example, two valid inputs with 3 and 1
        /// symbol mappings give 4 addresses, in input order.
        /// </summary>
        public List<MonitorDataAddress> GetAllValidAddresses()
        {
            var resultList = new List<MonitorDataAddress>();

            foreach (var mappingInfo in ValidMappingInfos)
            {
                foreach (var mapping in mappingInfo.SymbolsMapping)
                {
                    resultList.Add(mapping.monitorDataAddress);
                }
            }

            return resultList;
        }
    }
}
