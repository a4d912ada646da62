using System.Collections.Generic;
using System.Runtime.Serialization;
using AX.Welrator.Loadable.Format.EventTypes;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public sealed class OrganizationBlock : CodeBlock
    {
        [DataMember]
        public OrganizationBlockConfiguration Configuration { get; private set; }
        
        /// <summary>
        /// Declared as EventBase; the serializer resolves the concrete event through EventBase's
        /// known types.
        /// </summary>
        [DataMember]
        public EventBase EventType { get; private set; }    

        public OrganizationBlock(string blockName, uint blockNumber, string binaryLocation, uint binaryLength, long timestamp, IList<Callee> calleeList, IList<byte> mac, IList<byte> additionalMac, IList<byte> signature, 
            OrganizationBlockConfiguration configuration,
            IList<byte>? optiInfo = null, 
            IList<byte>? longConstants = null, 
            long? codeModificationTime = null)
            : base(blockName, blockNumber, binaryLocation, binaryLength, timestamp, calleeList, mac, additionalMac, signature, optiInfo, longConstants, codeModificationTime)
        {
            this.Configuration = configuration;
        }

        /// <summary>
        /// Both constructors share every other parameter, so the tenth argument's type picks the
        /// overload; passing a bare null there matches both and does not compile without a cast.
        /// </summary>
        [System.Obsolete("Use new event configuration type")]
        public OrganizationBlock(string blockName, uint blockNumber, string binaryLocation, uint binaryLength, long timestamp, IList<Callee> calleeList, IList<byte> mac, IList<byte> additionalMac, IList<byte> signature, EventBase eventType,
            IList<byte>? optiInfo = null, 
            IList<byte>? longConstants = null, 
            long? codeModificationTime = null)
            : base(blockName, blockNumber, binaryLocation, binaryLength, timestamp, calleeList, mac, additionalMac, signature, optiInfo, longConstants, codeModificationTime)
        {
            this.EventType = eventType;
        }
    }

    [DataContract(Namespace = "")]
    public class OrganizationBlockConfiguration
    {
        [DataMember]
        public string TaskType { get; internal set; }

        [DataMember]
        public string[] Pragmas { get; internal set; }

        [DataMember]
        public ConfigurationParameter[] Parameters { get; internal set; }
        
        /// <summary>
        /// The arrays are stored as passed, not copied.
        /// </summary>
        public OrganizationBlockConfiguration(string taskType, string[] pragmas, ConfigurationParameter[] parameters)
        {
            this.TaskType = taskType;
            this.Pragmas = pragmas;
            this.Parameters = parameters;
        }
    }
}
