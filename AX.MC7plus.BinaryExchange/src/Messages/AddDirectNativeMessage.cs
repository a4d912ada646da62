/*
 * Wire body for AddDirectNative: uid plus scope, location and number in protobuf fields 1 to 4,
 * matching the order of the interface parameters.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddDirectNativeMessage
    {
        public const MessageType TypeId = MessageType.AddDirectNativeMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public Scope Scope { get; set; }

        [ProtoMember(3)]
        public Location Location { get; set; }

        [ProtoMember(4)]
        public uint Number { get; set; }
    }
}
