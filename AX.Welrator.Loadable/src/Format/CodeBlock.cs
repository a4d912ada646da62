/*
 * Adds to Block the data that executable blocks carry: authentication bytes, signature, called
 * blocks, and optional optimization info, long constants and modification time. Its KnownType
 * attributes list OrganizationBlock and Function, the concrete kinds the serializer may produce
 * where a CodeBlock is expected.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{

    [DataContract(Namespace = "")]
    [KnownType(typeof(OrganizationBlock))]
    [KnownType(typeof(Function))]
    public abstract class CodeBlock : Block
    { 
        [DataMember]
        public IList<byte> Mac { get; private set; }
        
        [DataMember]
        public IList<byte> AdditionalMac { get; private set; }
        
        [DataMember]
        public IList<byte> Signature { get; private set; }
        
        [DataMember]
        public IList<Callee> CalleeList { get; private set; }
        
        [DataMember]
        public IList<byte> OptiInfo { get; private set; }
        
        [DataMember]
        public IList<byte> LongConstants { get; private set; }

        [DataMember]
        public long? CodeModificationTime { get; private set; }

        /// <summary>
        /// The last three parameters default to null, so a block built without them serializes
        /// those members as null. Every list is stored as passed rather than copied, so later
        /// changes by the caller show through.
        /// </summary>
        protected CodeBlock(string blockName, uint blockNumber, string binaryLocation, uint binaryLength, long timestamp, IList<Callee> calleeList, IList<byte> mac, IList<byte> additionalMac, IList<byte> signature, IList<byte>? optiInfo = null, IList<byte>? longConstants = null, long? codeModificationTime = null)
            : base(blockName, blockNumber, binaryLocation, binaryLength, timestamp)
        {
            CalleeList = calleeList;
            Mac = mac;
            AdditionalMac = additionalMac;
            Signature = signature;
            OptiInfo = optiInfo;
            LongConstants = longConstants;
            CodeModificationTime = codeModificationTime;
        }
    }
}
