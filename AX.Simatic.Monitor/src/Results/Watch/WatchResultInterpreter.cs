using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.TISRequestResults;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;
using AX.Welrator.Monitor.Results.TypeResults;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Monitor.Results.Watch
{
    /// <summary>
    /// Turns a watch job result into one result per watch point that was reached, with its variables' values.
    /// </summary>
    internal class WatchResultInterpreter : ITISResultInterpreter<IWatchPointResult>
    {
        private readonly WatchMappings _mappings;

        internal WatchResultInterpreter(WatchMappings mappings)
        {
            _mappings = mappings;
        }

        List<IWatchPointResult> ITISResultInterpreter<IWatchPointResult>.GetResults(ITISRequestResult requestResult)
        {
            var requestData = requestResult.RequestData;
            var raw = requestResult.RawResultData;
            // The current execution counter, four bytes big-endian, unsigned.
            var executionNumber = ReadNumber(raw, requestData.GetOffset(ResultElementType.EXECUTION_NUMBER));

            var results = new List<IWatchPointResult>();
            foreach (var watchPoint in _mappings.WatchPointMappings)
            {
                // Each watch point's counter is found by its instruction.
                var hitOffset = requestData.GetOffset(ResultElementType.RLO_AND_EXECUTION_NUMBER,
                    o => (o as WatchPoint)?.Instruction == watchPoint.Instruction);
                // The RLO in the top bit is disregarded; 0 means the point was never reached.
                var hitNumber = ReadNumber(raw, hitOffset) & 0x7FFFFFFF;
                if (hitNumber == 0)
                {
                    continue;
                }

                var variables = watchPoint.MappingInfos
                    .Select(info => (IUserInputResult)new UserInputResult(info.UserInput, MonitorResultInterpreter.GetTypeResults(info, requestResult)))
                    .ToList();
                // Age is the counter's distance to the hit: execution 120, hit 117 gives 3; a hit
                // above the counter gives 0.
                results.Add(new WatchPointResult(watchPoint.DebugLocation, (int)System.Math.Max(0, executionNumber - hitNumber), variables));
            }

            return results;
        }

        /// <summary>
        /// Four bytes from offset are needed, or AsSpan throws; the unsigned value fits a long, so
        /// the subtraction above cannot wrap.
        /// </summary>
        private static long ReadNumber(byte[] raw, int offset) =>
            ByteOrder.ReadUDInt(raw.AsSpan(offset, 4), IntegerEndianess.Big);
    }
}
