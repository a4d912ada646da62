/*
 * Concrete code block with no members of its own; the serializer records its type, which keeps it
 * distinguishable from OrganizationBlock when read back. Its constructor forwards every argument
 * unchanged to CodeBlock.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public sealed class Function : CodeBlock
    {
        public Function(string blockName, uint blockNumber, string binaryLocation, uint binaryLength, long timestamp, IList<Callee> calleeList, IList<byte> mac, IList<byte> additionalMac, IList<byte> signature, IList<byte>? optiInfo = null, IList<byte>? longConstants = null, long? codeModificationTime = null)
            : base(blockName, blockNumber, binaryLocation, binaryLength, timestamp, calleeList, mac, additionalMac, signature, optiInfo, longConstants, codeModificationTime)
        {
        }
    }
}
