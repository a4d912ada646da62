/*
 * Records one block that a code block calls, by its kind, number and signature bytes; instances
 * are kept in CodeBlock.CalleeList.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class Callee
    {
        [DataMember]
        public BlockType BlockType { get; private set; }

        [DataMember]
        public uint BlockNumber { get; private set; }

        [DataMember]
        public byte[] Signature { get; private set; }

        /// <summary>
        /// The signature array reference is stored as passed, not copied.
        /// </summary>
        public Callee(BlockType blockType, uint blockNumber, byte[] signature)
        {
            this.BlockType = blockType;
            BlockNumber = blockNumber;
            Signature = signature;
        }
    }
}
