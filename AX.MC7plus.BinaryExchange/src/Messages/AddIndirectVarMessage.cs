/*
 * Wire body for the AddIndirect overload addressed through a slot. Pointer fields 1 to 5 mirror
 * AddIndirectConstMessage.
 */
using ProtoBuf;
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddIndirectVarMessage
    {
        public const MessageType TypeId = MessageType.AddIndirectVarMessage;
        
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
        /// Fields 6 to 8 take the place of the const form's single offset, holding the slot's
        /// scope, location and number.
        /// </summary>
        [ProtoMember(6)]
        public Scope SlotScope { get; set; }

        [ProtoMember(7)]
        public Location SlotLocation { get; set; }

        [ProtoMember(8)]
        public uint SlotNumber { get; set; }
    }
}
