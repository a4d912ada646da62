/*
 * Wire body for AddDirectArea: uid, area and offset in protobuf fields 1 to 3, which must stay
 * unchanged to decode data already written.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddDirectAreaMessage
    {
        public const MessageType TypeId = MessageType.AddDirectAreaMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public Area Area { get; set; }

        [ProtoMember(3)]
        public uint Offset { get; set; }
    }
}
