/*
 * Abstract base for every block in a loadable set, holding the name, number, binary location,
 * binary length and timestamp shared by code and data blocks. The KnownType attributes let the
 * JSON serializer read and write CodeBlock and DataBlock instances through Block-typed members
 * such as LoadableSet.Blocks.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    [KnownType(typeof(CodeBlock))]
    [KnownType(typeof(DataBlock))]
    public abstract class Block
    {
        [DataMember]
        public string BlockName { get; private set; }
        
        [DataMember]
        public uint BlockNumber { get; private set; }

        [DataMember]
        public string BinaryLocation { get; private set; }

        [DataMember]
        public uint BinaryLength { get; private set; }

        [DataMember]
        public long Timestamp { get; private set; }

        protected Block(string blockName, uint blockNumber, string binaryLocation, uint binaryLength, long timestamp)
        {
            BlockName = blockName;
            BlockNumber = blockNumber;
            BinaryLocation = binaryLocation;
            BinaryLength = binaryLength;
            Timestamp = timestamp;
        }
    }
}
