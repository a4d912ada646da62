/*
 * Holds one code block's debug description: its name, namespace or owner-type scope, block kind
 * and number, and the variables scoped to it, all fixed at construction.
 */
using System.Collections.Generic;

namespace AX.Welrator.DebugInfo.Access
{
    public class DICodeBlock
    {
        public string Scope { get; }

        public string Name { get; }

        public ushort BlockNumber { get; }

        public BlockType BlockType { get; }

        public IReadOnlyList<DIFunctionVariable> Variables { get; }

        public DICodeBlock(string name, string scope, BlockType blockType, ushort blockNumber, IReadOnlyList<DIFunctionVariable> variables)
        {
            // The constructor stores the variables list as given, without copying it.
            Name = name;
            BlockType = blockType;
            BlockNumber = blockNumber;
            Variables = variables;
            Scope = scope;
        }
    }
}
