/*
 * Wire body for the AddIndirect overload that ends in a constant offset. Its first five fields
 * match AddIndirectVarMessage, so only its tag tells the reader which overload to call.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddIndirectConstMessage
    {
        public const MessageType TypeId = MessageType.AddIndirectConstMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public bool TypeSafeFlag { get; set; }

        [ProtoMember(3)]
        public bool GrantedFlag { get; set; }

        [ProtoMember(4)]
        public Scope PointerScope { get; set; }

        [ProtoMember(5)]
        public uint PointerNumber { get; set; }

        /// <summary>
        /// Field 6 is the only field that differs from the slot-based form.
        /// </summary>
        [ProtoMember(6)]
        public uint Offset { get; set; }
    }
}
