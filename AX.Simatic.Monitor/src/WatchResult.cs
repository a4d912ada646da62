/*
 * Extends a monitor result so it can report how many executions ago the watch point at a code
 * location was last hit. GetAge looks up two offsets in the request layout and reads a 4-byte
 * counter at each from the raw result bytes. It then compares the global execution number with the
 * one stored next to the watch point's RLO.
 */
using System;
using AX.Welrator.Debug.Items;
using AX.Welrator.OMS.Commons;
using AX.Welrator.Monitor.TIS;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.OMS.Commons.Endianess;
using DebugLocation = AX.Welrator.Debug.DebugLocation;
using TISJob = AX.Welrator.Monitor.TIS.Job;
using AX.Welrator.Monitor.PlcCommands;

namespace AX.Welrator.Monitor
{
    public class WatchResult : MonitorResult, IWatchResult
    {
        internal WatchResult(TISRequestData requestData, byte[] results, VariableAddressMap symbolMap) : base(requestData, results, symbolMap)
        {
        }

        public int GetAge(DebugLocation location)
        {
            int executionNumberOffset = RequestData.GetOffset(ResultElementType.EXECUTION_NUMBER);
            // The offset chosen is the one for the watch point whose instruction equals the
            // instruction of the requested location.
            int rloOffset = RequestData.GetOffset(ResultElementType.RLO_AND_EXECUTION_NUMBER,
                o => (o as WatchPoint)?.Instruction == location.Location.CodeLocation.Instruction);

            int executionNumber = ByteOrder.ReadDInt(ResultData.AsSpan()[executionNumberOffset..(executionNumberOffset + 4)], IntegerEndianess.Bit16HighFirst);
            int rloExecutionNumber = ByteOrder.ReadDInt(ResultData.AsSpan()[rloOffset..(rloOffset + 4)], IntegerEndianess.Bit16HighFirst) & 0x7FFF; // first bit is RLO, which shall be disregarded here

            // A stored counter of zero means the watch point has not run yet, and this is reported
            // as -1.
            if (rloExecutionNumber == 0)
            {
                return -1;
            }
            // A stored counter equal to or above the global one counts as current, age 0.
            if (rloExecutionNumber >= executionNumber)
            {
                return 0;
            }
            // For example, a global counter of 120 and a stored counter of 115 give an age of 5.
            return executionNumber - rloExecutionNumber;
        }
    }
}
