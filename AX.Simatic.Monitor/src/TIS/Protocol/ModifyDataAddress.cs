/*
 * Pairs a data address with the value to write there. Two entries are equal only when both the
 * address and the value match, and Visit sends the entry to the visitor's matching Accept.
 */
using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class ModifyDataAddress : IEquatable<ModifyDataAddress>
    {
        public ModifyDataAddress(DataAddress dataAddress, long value)
        {
            DataAddress = dataAddress;
            Value = value;
        }

        public DataAddress DataAddress { get; }

        public long Value { get; }

        public bool Equals(ModifyDataAddress other)
        {
            if (other == null)
            {
                return false;
            }

            // Example: writing 5 and writing 6 to the same address give two unequal entries.
            return other.DataAddress.Equals(DataAddress) && other.Value == Value;
        }

        public void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            visitor.Accept(data, this);
        }
    }
}
