/*
 * Associates an instruction with the addresses to read there, and passes itself to a request
 * visitor.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class WatchPoint
    {
        public WatchPoint(uint instruction, IEnumerable<MonitorDataAddress> addressesToWatch)
        {
            Instruction = instruction;
            // The ! operator only silences nullability warnings. A null sequence is still stored
            // as given.
            MonitorDataAddresses = addressesToWatch!;
        }

        public uint Instruction { get; }

        /// <summary>
        /// The sequence reference is kept as passed, so a lazy sequence is evaluated again on each
        /// enumeration.
        /// </summary>
        public IEnumerable<MonitorDataAddress> MonitorDataAddresses { get; }

        public void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }
    }
}
