/*
 * Request that carries the set of addresses to read. A visitor handles it through its
 * MonitorRequest overload.
 */
using System;
using System.Collections.Generic;


namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class MonitorRequest : Request
    {
        public MonitorRequest(IReadOnlyCollection<MonitorDataAddress> monitorDataAddress)
        {
            Values = monitorDataAddress;
        }

        public IReadOnlyCollection<MonitorDataAddress> Values { get; }

        /// <summary>
        /// A null visitor throws before any dispatch takes place.
        /// </summary>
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
