/*
 * Wire body for AddImmediateLong, whose constant travels as a length-delimited byte array instead
 * of a varint, so its width is not capped at 64 bits.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddImmediateLongMessage
    {
        public const MessageType TypeId = MessageType.AddImmediateLongMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public PlusType PlusType { get; set; }

        [ProtoMember(3)]
        public byte[] Constant { get; set; }
    }
}
