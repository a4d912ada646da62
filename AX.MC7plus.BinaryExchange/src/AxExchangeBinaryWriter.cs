/*
 * Records IMC7plusExchange2 calls as bytes instead of acting on them, so AxExchangeBinaryReader
 * can later replay the same calls on another implementation. Each public method copies its
 * arguments into the matching message class and writes the record in two steps. First TagMessage
 * emits the MessageType byte, then protobuf-net serializes the message with a Base128 varint
 * length prefix. The tag must come first because the reader uses it to choose which message to
 * deserialize. The only state is the target stream, shared by all calls, so records appear in call
 * order.
 */
using System;
using System.IO;
using System.Text;
using AX.MC7plus.BinaryExchange.Messages;
using ProtoBuf;
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using Siemens.Simatic.Lang.CodeGenPlus.DOLInternal.MC7plus;

namespace AX.MC7plus.BinaryExchange
{
    /// <summary>
    /// Never flushes, closes or disposes the stream; the caller owns its lifetime and any flushing
    /// before the bytes are read back.
    /// </summary>
    public sealed class AxExchangeBinaryWriter : IMC7plusExchange2
    {
        /// <summary>
        /// Destination of every record; each interface call appends exactly one tagged record at
        /// the stream's current position.
        /// </summary>
        private readonly Stream _outputStream;

        public AxExchangeBinaryWriter(Stream outputStream)
        {
            // Null is rejected at construction, so no later call meets a missing stream.
            _outputStream = outputStream ?? throw new ArgumentNullException(nameof(outputStream));
        }


        public void AddDirectArea(int uid, Area area, uint offset)
        {
            var data = new AddDirectAreaMessage
            {
                UId = uid,
                Area = area,
                Offset = offset
            };
            // Tag first, body second: swapped, the reader would take the body's length prefix as a
            // tag byte.
            TagMessage(MessageType.AddDirectAreaMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }

        private void TagMessage(MessageType tagNumber)
        {
            // A BinaryWriter is created per record with leaveOpen, so it does not take ownership
            // of the caller's stream. Its ASCII encoding only affects text writes, and none happen
            // here.
            var writer = new BinaryWriter(_outputStream, Encoding.ASCII, leaveOpen: true);
            // Writes exactly one byte per record, e.g. AddTypeMessage becomes 0x08, since the enum
            // counts up from Unknown at 0.
            writer.Write((byte) tagNumber);
        }

        public void AddDirectDB(int uid, Area area, int dbNr, uint offset)
        {
            var data = new AddDirectDBMessage
            {
                UId = uid,
                Area = area,
                DbNumber = dbNr,
                Offset = offset
            };
            TagMessage(MessageType.AddDirectDBMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }

        public void AddDirectNative(int uid, Scope scope, Location location, uint nr)
        {
            var data = new AddDirectNativeMessage
            {
                UId = uid,
                Scope = scope,
                Location = location,
                Number = nr
            };
            TagMessage(MessageType.AddDirectNativeMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }


        public void AddImmediate(int uid, PlusType type, ulong constant)
        {
            var data = new AddImmediateMessage
            {
                UId = uid,
                PlusType = type,
                Constant = constant
            };
            TagMessage(MessageType.AddImmediateMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }

        /// <summary>
        /// The constant goes out as a byte array in a length-delimited protobuf field rather than
        /// as the varint used by AddImmediate.
        /// </summary>
        public void AddImmediateLong(int uid, PlusType type, byte[] bytes)
        {
            var data = new AddImmediateLongMessage
            {
                UId = uid,
                PlusType = type,
                Constant = bytes
            };
            TagMessage(MessageType.AddImmediateLongMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }


        /// <summary>
        /// Both AddIndirect overloads share a name. Their distinct message classes and tags, const
        /// versus var, are what let the reader call the right overload back.
        /// </summary>
        public void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, uint offset)
        {
            var data = new AddIndirectConstMessage
            {
                UId = uid,
                TypeSafeFlag = typeSafeFlag,
                GrantedFlag = grantedFlag,
                PointerScope = ptrScope,
                PointerNumber = ptrNr,
                Offset = offset
            };
            TagMessage(MessageType.AddIndirectConstMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }

        /// <summary>
        /// Slot scope, location and number replace the constant offset of the other overload, so
        /// this form needs its own tag.
        /// </summary>
        public void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, Scope slotScope, Location slotLocation, uint slotNr)
        {
            var data = new AddIndirectVarMessage
            {
                UId = uid,
                TypeSafeFlag = typeSafeFlag,
                GrantedFlag = grantedFlag,
                PointerScope = ptrScope,
                PointerNumber = ptrNr,
                SlotScope = slotScope,
                SlotLocation = slotLocation,
                SlotNumber = slotNr
            };
            TagMessage(MessageType.AddIndirectVarMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }


        public void AddType(PlusType type)
        {
            var data = new AddTypeMessage
            {
                PlusType = type
            };
            TagMessage(MessageType.AddTypeMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }

        /// <summary>
        /// All nine arguments become one message, so an instruction header is a single record whose
        /// flags the reader restores in this parameter order.
        /// </summary>
        public void BeginInstruction(int uid, PlusOperator plusOperator, PlusCondition condition, bool condFlag, bool enoFlag, bool stwFlag, bool writeFlag, bool noIntFlag, bool negatedFlag)
        {
            var data = new BeginInstructionMessage
            {
                UId = uid,
                PlusOperator = plusOperator,
                PlusCondition = condition,
                CondFlag = condFlag,
                EnoFlag = enoFlag,
                StwFlag = stwFlag,
                WriteFlag = writeFlag,
                NoIntFlag = noIntFlag,
                NegatedFlag = negatedFlag
            };
            TagMessage(MessageType.BeginInstructionMessage);
            Serializer.SerializeWithLengthPrefix(_outputStream, data, PrefixStyle.Base128);
        }
    }
}
