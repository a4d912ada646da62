/*
 * Holds a fixed-length array of call-stack entries, each a block number, block type and
 * instruction, and passes itself to a request visitor.
 */
using System;
using System.Collections.Generic;


namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class CallStack
    {
        public IEnumerable<(uint blockNumber, uint blockType, uint instruction)> StackEntries { get; }

        public CallStack(int stackLength)
        {
            // The array length is fixed at construction, and every entry starts as zeros.
            StackEntries = new (uint blockNumber, uint blockType, uint instruction)[stackLength];
        }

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
