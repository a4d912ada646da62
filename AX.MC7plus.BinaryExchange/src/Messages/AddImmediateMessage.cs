/*
 * Wire body for AddImmediate. The ulong constant is a protobuf varint, so small values take one
 * byte and the largest take ten.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddImmediateMessage
    {
        public const MessageType TypeId = MessageType.AddImmediateMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public PlusType PlusType { get; set; }

        [ProtoMember(3)]
        public ulong Constant { get; set; }
    }
}
