/*
 * Wire body for AddType, holding only the type; unlike every other message here it carries no uid.
 */
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using ProtoBuf;

namespace AX.MC7plus.BinaryExchange.Messages
{
    [ProtoContract]
    internal sealed class AddTypeMessage
    {
        public const MessageType TypeId = MessageType.AddTypeMessage;

        [ProtoMember(1)]
        public PlusType PlusType { get; set; }
    }
}
