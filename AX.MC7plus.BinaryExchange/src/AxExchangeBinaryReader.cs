/*
 * Replays a binary stream of exchange calls onto an IMC7plusExchange2 target, reversing what
 * AxExchangeBinaryWriter records. The stream is a flat run of records. Each record is one tag byte
 * from MessageType followed by a protobuf-net message body with a Base128 varint length prefix.
 * ReadMessageType consumes the tag, then the matching switch case consumes one body and forwards
 * its fields to the target method of the same name. Calls reach the target in stream order, so any
 * ordering the target relies on is the order the writer recorded.
 */
using System.IO;
using AX.MC7plus.BinaryExchange.Messages;
using ProtoBuf;
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using Siemens.Simatic.Lang.CodeGenPlus.DOLInternal.MC7plus;

namespace AX.MC7plus.BinaryExchange
{
    public static class AxExchangeBinaryReader
    {
        /// <summary>
        /// Reads until a stop tag and does not close the stream. Each case must deserialize the
        /// same message class the writer emits for that tag, or the body is decoded against the
        /// wrong field numbers.
        /// </summary>
        public static void Read(Stream stream, IMC7plusExchange2 output)
        {
            // The loop condition both fetches the tag and tests it, so a body is read only after
            // its tag byte has been consumed. A literal zero byte maps to Unknown and ends the
            // loop just as end of stream does.
            for (MessageType messageType; (messageType = ReadMessageType(stream)) != MessageType.Unknown;)
            {
                switch (messageType)
                {
                    case MessageType.AddDirectAreaMessage:
                        var dirAreaMsg = Serializer.DeserializeWithLengthPrefix<AddDirectAreaMessage>(stream, PrefixStyle.Base128);
                        output.AddDirectArea(dirAreaMsg.UId, dirAreaMsg.Area, dirAreaMsg.Offset);
                        break;
                    case MessageType.AddDirectDBMessage:
                        var dirDbMsg = Serializer.DeserializeWithLengthPrefix<AddDirectDBMessage>(stream, PrefixStyle.Base128);
                        output.AddDirectDB(dirDbMsg.UId, dirDbMsg.Area, dirDbMsg.DbNumber, dirDbMsg.Offset);
                        break;
                    case MessageType.AddDirectNativeMessage:
                        var dirNativeMsg = Serializer.DeserializeWithLengthPrefix<AddDirectNativeMessage>(stream, PrefixStyle.Base128);
                        output.AddDirectNative(dirNativeMsg.UId, dirNativeMsg.Scope, dirNativeMsg.Location, dirNativeMsg.Number);
                        break;
                    case MessageType.AddImmediateLongMessage:
                        var immediateLongMsg = Serializer.DeserializeWithLengthPrefix<AddImmediateLongMessage>(stream, PrefixStyle.Base128);
                        output.AddImmediateLong(immediateLongMsg.UId, immediateLongMsg.PlusType, immediateLongMsg.Constant);
                        break;
                    case MessageType.AddImmediateMessage:
                        var immediateMsg = Serializer.DeserializeWithLengthPrefix<AddImmediateMessage>(stream, PrefixStyle.Base128);
                        output.AddImmediate(immediateMsg.UId, immediateMsg.PlusType, immediateMsg.Constant);
                        break;
                    case MessageType.AddIndirectConstMessage:
                        var indConstMsg = Serializer.DeserializeWithLengthPrefix<AddIndirectConstMessage>(stream, PrefixStyle.Base128);
                        // The const form calls the AddIndirect overload that ends in an offset,
                        // passing the message fields in that overload's parameter order.
                        output.AddIndirect(indConstMsg.UId, indConstMsg.TypeSafeFlag, indConstMsg.GrantedFlag, indConstMsg.PointerScope, indConstMsg.PointerNumber, indConstMsg.Offset);
                        break;
                    case MessageType.AddIndirectVarMessage:
                        var indVarMsg = Serializer.DeserializeWithLengthPrefix<AddIndirectVarMessage>(stream, PrefixStyle.Base128);
                        // The var form picks the other AddIndirect overload, with the slot's
                        // scope, location and number in place of a constant offset.
                        output.AddIndirect(indVarMsg.UId, indVarMsg.TypeSafeFlag, indVarMsg.GrantedFlag, indVarMsg.PointerScope, indVarMsg.PointerNumber, indVarMsg.SlotScope, indVarMsg.SlotLocation, indVarMsg.SlotNumber);
                        break;
                    case MessageType.AddTypeMessage:
                        var typeMsg = Serializer.DeserializeWithLengthPrefix<AddTypeMessage>(stream, PrefixStyle.Base128);
                        output.AddType(typeMsg.PlusType);
                        break;
                    case MessageType.BeginInstructionMessage:
                        var beginInstMsg = Serializer.DeserializeWithLengthPrefix<BeginInstructionMessage>(stream, PrefixStyle.Base128);
                        output.BeginInstruction(beginInstMsg.UId, beginInstMsg.PlusOperator, beginInstMsg.PlusCondition, beginInstMsg.CondFlag, beginInstMsg.EnoFlag, beginInstMsg.StwFlag, beginInstMsg.WriteFlag, beginInstMsg.NoIntFlag, beginInstMsg.NegatedFlag);
                        break;
                    default:
                        // A byte above the last defined value, such as 12, casts to an undefined
                        // MessageType and lands here, failing with "Unknown message type 12".
                        // Records replayed before it stay applied on the target.
                        throw new InvalidDataException($"Unknown message type {messageType}");
                }
            }
        }

        private static MessageType ReadMessageType(Stream stream)
        {
            // ReadByte yields 0 to 255 for a byte or -1 at end of stream.
            var result = stream.ReadByte();
            if (result == -1)
            {
                // End of stream becomes the Unknown sentinel, so the loop has a single stop value
                // to test.
                return MessageType.Unknown;
            }

            // The double cast narrows the int to the enum's byte base type. No range check happens
            // here; the switch default handles undefined values.
            return (MessageType) (byte) result;
        }
    }
}
