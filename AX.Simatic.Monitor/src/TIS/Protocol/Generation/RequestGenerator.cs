using AX.Welrator.Debug;
using AX.Welrator.OMS.Commons.Endianess;
using System;
using System.Collections.Generic;
using System.IO;

namespace AX.Welrator.Monitor.TIS.Protocol.Generation
{
    /// <summary>
    /// Encodes monitor, modify and watch requests and their triggers into the bytes of a TIS job, and records
    /// where the PLC puts each part of the job's result.
    /// <para>
    /// Byte format. Integers are big-endian. Every part is an element: one <see cref="TisToken"/> byte, the
    /// payload length as u16, the payload. The request is one <see cref="TisToken.TisRequest"/> element holding:
    /// <list type="bullet">
    /// <item><c>JobType</c> u8 (1 monitor, 2 modify, 3 watch), <c>ESID</c> u32 (session RID),
    /// <c>FrameBytes</c> u32 (size of the result the PLC fills).</item>
    /// <item>monitor: <c>MonitorBegin</c>, one <c>MonitorAddress</c> per address, <c>MonitorEnd</c> (both empty).
    /// <c>MonitorAddress</c> holds a <c>DataAddress</c> element, <c>RelativeValueOffset</c> u32 and
    /// <c>RelativeValidityOffset</c> u32: where the PLC writes the value and its validity flag.</item>
    /// <item>modify: <c>JobTypeSeqNr</c> u32, <c>ModifyBegin</c>, one <c>ModifyAddress</c> per address,
    /// <c>ModifyEnd</c>. <c>ModifyAddress</c> holds a <c>DataAddress</c> element, <c>Value</c> (the bytes to write,
    /// as wide as the value in the result; a bit is one byte 0 or 1) and <c>RelativeValidityOffset</c> u32.</item>
    /// <item>watch: <c>BlockNumber</c> (block type u8 as <see cref="OMSImplementation.PlcExplore.BlockType"/>,
    /// number u32), <c>TimeStamp</c> i64 (the code timestamp, only if known), <c>StackLength</c> (per call stack
    /// entry block number, block type, instruction, each u32; all zero matches any caller) and one
    /// <c>WatchPoint</c> per watch point: <c>Instruction</c> u32, <c>TraceValueOffset</c> u32 (where its
    /// RLO_AND_EXECUTION_NUMBER goes) and its <c>MonitorAddress</c> elements.</item>
    /// </list>
    /// A <c>DataAddress</c> payload starts with its kind u8: 1 area (area u8 as DirectArea, byte offset u32,
    /// width u16 in bytes), 2 area bit (area u8, bit offset u32, width u16 in bits), 3 data block (area u8 as
    /// DirectDBArea, block number u32, byte offset u32, width u16 in bytes, has signature u8, signature i64),
    /// 4 native slot (slot kind u8, scope u8, number u64, width u16), 5 indirect (access u8, pointer number u16,
    /// offset u64, width u16).
    /// </para>
    /// <para>
    /// The trigger is a <c>TriggerEvent</c> element (event u8 as <see cref="TriggerEventType"/>, single shot u8),
    /// for watch jobs followed by a <c>CodeAddressTrigger</c> element (block type u8, block number u32).
    /// </para>
    /// <para>
    /// The result: ABORT u8 at 0 (0 = not aborted); at 1 SEQUENCE_NUMBER u32 (monitor, modify) or
    /// EXECUTION_NUMBER u32 (watch: counts the block's executions); then per watch point its
    /// RLO_AND_EXECUTION_NUMBER u32 (the execution number at which it was last reached, 0 = never; bit 31 is the
    /// RLO); per address its VALUE (monitor, watch; big-endian, as wide as the address, a bit takes one byte) and
    /// its VALIDITY_FLAG u8 (<see cref="ValidityFlags"/>). No padding. The offsets are also in the request, so the
    /// PLC need not compute them.
    /// </para>
    /// </summary>
    internal class RequestGenerator : IRequestVisitor<RequestGenerator.Context>
    {
        internal const byte MonitorJob = 1;
        internal const byte ModifyJob = 2;
        internal const byte WatchJob = 3;

        internal class Context
        {
            internal readonly MemoryStream Stream = new MemoryStream();
            internal readonly List<(int offset, int width, object data, ResultElementType description)> ResultOffsets =
                new List<(int, int, object, ResultElementType)>();
            internal int ResultSize;

            internal int Reserve(int width, object data, ResultElementType description)
            {
                var offset = ResultSize;
                ResultOffsets.Add((offset, width, data, description));
                ResultSize += width;
                return offset;
            }
        }

        /// <summary>
        /// Width of an address's value in the result, in bytes.
        /// </summary>
        internal static int ResultWidth(DataAddress address) => address is DataAddressAreaBit ? 1 : address.Width;

        public TISRequestData Generate(Request request, TriggerFromEvent trigger, uint sessionRid)
        {
            var jobType = request is ModifyRequest ? ModifyJob : MonitorJob;
            var context = NewContext(ResultElementType.SEQUENCE_NUMBER);
            var body = Encode(context, request);
            var requestBytes = Frame(jobType, sessionRid, context.ResultSize, body);

            var triggerStream = new MemoryStream();
            WriteTriggerEvent(triggerStream, trigger.TriggerEventType, trigger.SingleShot);
            return new TISRequestData(requestBytes, triggerStream.ToArray(), context.ResultOffsets);
        }

        public TISRequestData Generate(WatchRequest request, uint sessionRid)
        {
            var context = NewContext(ResultElementType.EXECUTION_NUMBER);
            var body = Encode(context, request);
            var requestBytes = Frame(WatchJob, sessionRid, context.ResultSize, body);

            var triggerStream = new MemoryStream();
            WriteTriggerEvent(triggerStream, TriggerEventType.CodeAddress, false);
            var position = Begin(triggerStream, TisToken.CodeAddressTrigger);
            triggerStream.WriteByte((byte)request.BlockType);
            WriteU32(triggerStream, request.BlockNumber);
            End(triggerStream, position);
            return new TISRequestData(requestBytes, triggerStream.ToArray(), context.ResultOffsets);
        }

        private static Context NewContext(ResultElementType counter)
        {
            var context = new Context();
            context.Reserve(1, null, ResultElementType.ABORT);
            context.Reserve(4, null, counter);
            return context;
        }

        private byte[] Encode(Context context, Request request)
        {
            request.Visit(this, context);
            return context.Stream.ToArray();
        }

        private static byte[] Frame(byte jobType, uint sessionRid, int resultSize, byte[] body)
        {
            var stream = new MemoryStream();
            var position = Begin(stream, TisToken.TisRequest);
            WriteElement(stream, TisToken.JobType, jobType);
            WriteU32Element(stream, TisToken.ESID, sessionRid);
            WriteU32Element(stream, TisToken.FrameBytes, (uint)resultSize);
            stream.Write(body);
            End(stream, position);
            return stream.ToArray();
        }

        private static void WriteTriggerEvent(Stream stream, TriggerEventType eventType, bool singleShot)
        {
            WriteElement(stream, TisToken.TriggerEvent, (byte)eventType, (byte)(singleShot ? 1 : 0));
        }

        public void Accept(Context data, MonitorRequest request)
        {
            WriteElement(data.Stream, TisToken.MonitorBegin);
            foreach (var value in request.Values)
            {
                value.Visit(this, data);
            }

            WriteElement(data.Stream, TisToken.MonitorEnd);
        }

        public void Accept(Context data, ModifyRequest request)
        {
            WriteU32Element(data.Stream, TisToken.JobTypeSeqNr, (uint)request.SequenceNumber);
            WriteElement(data.Stream, TisToken.ModifyBegin);
            foreach (var value in request.Values)
            {
                value.Visit(this, data);
            }

            WriteElement(data.Stream, TisToken.ModifyEnd);
        }

        public void Accept(Context data, WatchRequest request)
        {
            var block = Begin(data.Stream, TisToken.BlockNumber);
            data.Stream.WriteByte((byte)request.BlockType);
            WriteU32(data.Stream, request.BlockNumber);
            End(data.Stream, block);

            if (request.CodeTimestamp.HasValue)
            {
                var timestamp = Begin(data.Stream, TisToken.TimeStamp);
                WriteU64(data.Stream, (ulong)request.CodeTimestamp.Value);
                End(data.Stream, timestamp);
            }

            request.CallStack.Visit(this, data);
            foreach (var watchPoint in request.WatchPoints)
            {
                watchPoint.Visit(this, data);
            }
        }

        public void Accept(Context data, CallStack callStack)
        {
            var position = Begin(data.Stream, TisToken.StackLength);
            foreach (var (blockNumber, blockType, instruction) in callStack.StackEntries)
            {
                WriteU32(data.Stream, blockNumber);
                WriteU32(data.Stream, blockType);
                WriteU32(data.Stream, instruction);
            }

            End(data.Stream, position);
        }

        public void Accept(Context data, WatchPoint watchPoint)
        {
            var position = Begin(data.Stream, TisToken.WatchPoint);
            WriteU32Element(data.Stream, TisToken.Instruction, watchPoint.Instruction);
            var hitOffset = data.Reserve(4, watchPoint, ResultElementType.RLO_AND_EXECUTION_NUMBER);
            WriteU32Element(data.Stream, TisToken.TraceValueOffset, (uint)hitOffset);
            foreach (var address in watchPoint.MonitorDataAddresses)
            {
                address.Visit(this, data);
            }

            End(data.Stream, position);
        }

        public void Accept(Context data, MonitorDataAddress monitorAddress)
        {
            var position = Begin(data.Stream, TisToken.MonitorAddress);
            var address = monitorAddress.DataAddress;
            address.Visit(this, data);
            var valueOffset = data.Reserve(ResultWidth(address), address, ResultElementType.VALUE);
            var validityOffset = data.Reserve(1, address, ResultElementType.VALIDITY_FLAG);
            WriteU32Element(data.Stream, TisToken.RelativeValueOffset, (uint)valueOffset);
            WriteU32Element(data.Stream, TisToken.RelativeValidityOffset, (uint)validityOffset);
            End(data.Stream, position);
        }

        public void Accept(Context data, ModifyDataAddress modifyAddress)
        {
            var position = Begin(data.Stream, TisToken.ModifyAddress);
            var address = modifyAddress.DataAddress;
            address.Visit(this, data);

            var value = new byte[ResultWidth(address)];
            ByteOrder.WriteWithWidth((ulong)modifyAddress.Value, value.Length, value, IntegerEndianess.Big);
            var valueElement = Begin(data.Stream, TisToken.Value);
            data.Stream.Write(value);
            End(data.Stream, valueElement);

            var validityOffset = data.Reserve(1, address, ResultElementType.VALIDITY_FLAG);
            WriteU32Element(data.Stream, TisToken.RelativeValidityOffset, (uint)validityOffset);
            End(data.Stream, position);
        }

        public void Accept(Context data, DataAddressArea monitorArea)
        {
            var position = BeginAddress(data.Stream, 1);
            data.Stream.WriteByte((byte)monitorArea.DataArea);
            WriteU32(data.Stream, (uint)monitorArea.Offset);
            WriteU16(data.Stream, (ushort)monitorArea.Width);
            End(data.Stream, position);
        }

        public void Accept(Context data, DataAddressAreaBit monitorAreaBit)
        {
            var position = BeginAddress(data.Stream, 2);
            data.Stream.WriteByte((byte)monitorAreaBit.DataArea);
            WriteU32(data.Stream, (uint)monitorAreaBit.BitOffset);
            WriteU16(data.Stream, (ushort)monitorAreaBit.Width);
            End(data.Stream, position);
        }

        public void Accept(Context data, DataAddressDataBlock monitorDb)
        {
            var position = BeginAddress(data.Stream, 3);
            data.Stream.WriteByte((byte)monitorDb.Range);
            WriteU32(data.Stream, (uint)monitorDb.BlockNumber);
            WriteU32(data.Stream, (uint)monitorDb.Offset);
            WriteU16(data.Stream, (ushort)monitorDb.Width);
            data.Stream.WriteByte((byte)(monitorDb.Signature.HasValue ? 1 : 0));
            WriteU64(data.Stream, (ulong)monitorDb.Signature.GetValueOrDefault());
            End(data.Stream, position);
        }

        public void Accept(Context data, DataAddressNative dataAddressNative)
        {
            var position = BeginAddress(data.Stream, 4);
            data.Stream.WriteByte((byte)dataAddressNative.Location);
            data.Stream.WriteByte((byte)dataAddressNative.Scope);
            WriteU64(data.Stream, dataAddressNative.Number);
            WriteU16(data.Stream, (ushort)dataAddressNative.Width);
            End(data.Stream, position);
        }

        public void Accept(Context data, DataAddressIndirectOffset dataAddressIndirect)
        {
            var position = BeginAddress(data.Stream, 5);
            data.Stream.WriteByte((byte)dataAddressIndirect.Access);
            WriteU16(data.Stream, dataAddressIndirect.PointerNumber);
            WriteU64(data.Stream, dataAddressIndirect.Offset);
            WriteU16(data.Stream, (ushort)dataAddressIndirect.Width);
            End(data.Stream, position);
        }

        private static long BeginAddress(Stream stream, byte kind)
        {
            var position = Begin(stream, TisToken.DataAddress);
            stream.WriteByte(kind);
            return position;
        }

        private static long Begin(Stream stream, TisToken token)
        {
            stream.WriteByte((byte)token);
            var position = stream.Position;
            WriteU16(stream, 0);
            return position;
        }

        private static void End(Stream stream, long lengthPosition)
        {
            var end = stream.Position;
            var length = end - lengthPosition - 2;
            if (length > ushort.MaxValue)
            {
                throw new MonitorException("The request is too large.");
            }

            stream.Position = lengthPosition;
            WriteU16(stream, (ushort)length);
            stream.Position = end;
        }

        private static void WriteElement(Stream stream, TisToken token, params byte[] payload)
        {
            var position = Begin(stream, token);
            stream.Write(payload);
            End(stream, position);
        }

        private static void WriteU32Element(Stream stream, TisToken token, uint value)
        {
            var position = Begin(stream, token);
            WriteU32(stream, value);
            End(stream, position);
        }

        private static void WriteU16(Stream stream, ushort value)
        {
            Span<byte> bytes = stackalloc byte[2];
            ByteOrder.Write(value, bytes, IntegerEndianess.Big);
            stream.Write(bytes);
        }

        private static void WriteU32(Stream stream, uint value)
        {
            Span<byte> bytes = stackalloc byte[4];
            ByteOrder.Write(value, bytes, IntegerEndianess.Big);
            stream.Write(bytes);
        }

        private static void WriteU64(Stream stream, ulong value)
        {
            Span<byte> bytes = stackalloc byte[8];
            ByteOrder.Write(value, bytes, IntegerEndianess.Big);
            stream.Write(bytes);
        }
    }
}
