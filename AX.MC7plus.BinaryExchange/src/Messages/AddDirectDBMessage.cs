/*
 * Wire body for AddDirectDB, which carries DbNumber besides area and offset. Its four field
 * numbers fix how the reader pairs bytes with parameters.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddDirectDBMessage
    {
        public const MessageType TypeId = MessageType.AddDirectDBMessage;

        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public Area Area { get; set; }

        [ProtoMember(3)]
        public int DbNumber { get; set; }

        [ProtoMember(4)]
        public uint Offset { get; set; }
    }
}
