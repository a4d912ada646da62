/*
 * Request that carries a sequence number and the addresses with the values to write. Visit hands
 * it to the visitor's ModifyRequest overload together with the caller's data.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class ModifyRequest : Request
    {
        public ModifyRequest(int seqNumber, IReadOnlyCollection<ModifyDataAddress> modifyDataAddresses)
        {
            SequenceNumber = seqNumber;
            Values = modifyDataAddresses;
        }

        public int SequenceNumber { get; }

        public IReadOnlyCollection<ModifyDataAddress> Values { get; }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            // Double dispatch lets the visitor pick its Accept overload from the concrete request
            // type.
            visitor.Accept(data, this);
        }
    }
}
