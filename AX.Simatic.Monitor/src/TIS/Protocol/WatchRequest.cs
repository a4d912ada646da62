/*
 * Request to watch values at points inside one block, given by block type and number, with an
 * optional code timestamp. Every request gets its own call stack, and a visitor handles it through
 * its WatchRequest overload.
 */
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class WatchRequest : Request
    {
        public WatchRequest(
            IReadOnlyCollection<WatchPoint> watchPoints,
            BlockType blockType,
            uint blockNumber,
            long? codeTimestamp = null)
        {
            WatchPoints = watchPoints;
            // The call stack always has 10 zeroed entries, whatever the watch points are.
            CallStack = new CallStack(10);
            BlockType = blockType;
            BlockNumber = blockNumber;
            CodeTimestamp = codeTimestamp;
        }

        public BlockType BlockType { get; }

        public uint BlockNumber { get; }

        public long? CodeTimestamp { get; }

        public IReadOnlyCollection<WatchPoint> WatchPoints { get; }

        public CallStack CallStack { get; }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }
    }
}
