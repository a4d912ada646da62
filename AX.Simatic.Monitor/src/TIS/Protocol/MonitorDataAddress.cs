/*
 * Wraps a data address to be read, and passes itself to a request visitor.
 */
using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class MonitorDataAddress : IEquatable<MonitorDataAddress>
    {
        public MonitorDataAddress(DataAddress dataAddress)
        {
            DataAddress = dataAddress;
        }

        public DataAddress DataAddress { get; }

        public bool Equals(MonitorDataAddress other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality depends only on the wrapped address, so wrappers of equal addresses are
            // equal.
            return DataAddress.Equals(other.DataAddress);
        }

        public void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            visitor.Accept(data, this);
        }
    }
}
