/*
 * Wire body for BeginInstruction: uid, operator and condition, then six boolean flags in protobuf
 * fields 4 to 9, in the order the reader passes them on.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class BeginInstructionMessage
    {
        public const MessageType TypeId = MessageType.BeginInstructionMessage;
        
        [ProtoMember(1)]
        public int UId { get; set; }

        [ProtoMember(2)]
        public PlusOperator PlusOperator { get; set; }

        [ProtoMember(3)]
        public PlusCondition PlusCondition { get; set; }

        /// <summary>
        /// Each flag is its own numbered field, so renumbering would swap flags when earlier data
        /// is read back.
        /// </summary>
        [ProtoMember(4)]
        public bool CondFlag { get; set; }

        [ProtoMember(5)]
        public bool EnoFlag { get; set; }

        [ProtoMember(6)]
        public bool StwFlag { get; set; }

        [ProtoMember(7)]
        public bool WriteFlag { get; set; }

        [ProtoMember(8)]
        public bool NoIntFlag { get; set; }

        [ProtoMember(9)]
        public bool NegatedFlag { get; set; }
    }
}
