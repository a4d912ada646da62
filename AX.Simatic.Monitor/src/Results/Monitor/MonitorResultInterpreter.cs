/*
 * Turns one raw monitor reply into one result per watched entry, using the stored mappings to
 * locate each symbol's bytes. GetResults walks both mapping lists and, for each mapping, wraps the
 * element results from GetTypeResults with the entry's user input. GetTypeResults either reads
 * every mapped symbol from the reply through a DataAddressRawResult or returns one error result.
 * The mappings are set once at construction and read again on every GetResults call.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.Mapping;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using AX.Welrator.Monitor.Results.TISRequestResults;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;
using AX.Welrator.Monitor.Results.TypeResults;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.OMS.Commons.Endianess;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Results.Monitor
{
    internal class MonitorResultInterpreter : ITISResultInterpreter<IUserInputResult>
    {
        private MonitorMappings _mappings { get; }

        internal MonitorResultInterpreter(MonitorMappings mappings)
        {
            _mappings = mappings;
        }

        /// <summary>
        /// Valid mappings come first, then invalid ones, so output order is not the order the user
        /// typed the entries.
        /// </summary>
        List<IUserInputResult> ITISResultInterpreter<IUserInputResult>.GetResults(ITISRequestResult tisRequestResult)
        {
            var results = new List<IUserInputResult>();
            foreach (var mappingInfo in _mappings.ValidMappingInfos)
            {
                var typeResults = GetTypeResults(mappingInfo, tisRequestResult);
                results.Add(new UserInputResult(mappingInfo.UserInput, typeResults));
            }
            // Whichever list a mapping comes from, its own Valid flag decides the branch taken in
            // GetTypeResults.
            foreach (var mappingInfo in _mappings.InvalidMappingInfos)
            {
                var typeResults = GetTypeResults(mappingInfo, tisRequestResult);
                results.Add(new UserInputResult(mappingInfo.UserInput, typeResults));
            }
            return results;
        }

        /// <summary>
        /// A valid mapping gives one result per symbol mapping, so an empty SymbolsMapping gives an
        /// empty list; an invalid mapping gives exactly one error result.
        /// </summary>
        internal static List<ITypeResult> GetTypeResults(MapToMonDataAddress monitorMappingInfo, ITISRequestResult tisRequestResult)
        {
            var typeResults = new List<ITypeResult>();
            // only need to evaluate mapping if it is valid according to MapToMonDataAddress
            if (monitorMappingInfo.Valid)
            {
                foreach (var symbolMapping in monitorMappingInfo.SymbolsMapping)
                {
                    // Item2's data address locates the symbol's bytes inside the reply, while
                    // Item1 supplies the symbol path and type info used to decode them.
                    var dataAddressRawResult = new DataAddressRawResult(symbolMapping.Item2.DataAddress, tisRequestResult);
                    // Each symbol is checked on its own, so one unreadable address gives that
                    // symbol an error while its siblings still get values.
                    var typeResult = dataAddressRawResult.Validity == ValidityFlags.Valid 
                        ? new TypeResult(symbolMapping.Item1.SymbolPath, symbolMapping.Item1.TypeInfo, dataAddressRawResult.RawResultPart, dataAddressRawResult.IntegerEndianess) 
                        : new TypeResult(symbolMapping.Item1.SymbolPath, ErrorMapping.ValidityToErrorCode(dataAddressRawResult.Validity));
                    typeResults.Add(typeResult);
                }
            }
            else
            {
                // No symbol path exists here, so the error result is named by the raw user input.
                var typeResult = new TypeResult(monitorMappingInfo.UserInput, monitorMappingInfo.ErrorCode);
                typeResults.Add(typeResult);
            }
            return typeResults;
        }
    }
}
