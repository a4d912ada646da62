/*
 * Decodes the byte buffer returned by one monitoring request into typed values, looked up by
 * symbol name. Each getter resolves the name through the symbol map to a MonitorDataAddress, asks
 * the request data for the byte offset of that address's value or validity element inside
 * ResultData, and reads exactly Width bytes from there. The request data, result buffer and symbol
 * map are fixed at construction, so one instance describes one result. While the buffer is null,
 * every getter throws InvalidOperationException before any offset is computed.
 */
using AX.Welrator.Monitor.Models;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.WatchTable;
using AX.Welrator.OMS.Commons.Endianess;
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AX.Welrator.Monitor
{
    public class MonitorResult: IMonitorResult
    {
        /// <summary>
        /// Knows the layout of the result buffer: it turns a DataAddress and an element kind into a
        /// byte offset into ResultData.
        /// </summary>
        protected TISRequestData RequestData { get; }
        public VariableAddressMap SymbolMap { get; }
        /// <summary>
        /// Taken from the symbol map at construction; it holds the watch-table entries that could
        /// not be turned into addresses.
        /// </summary>
        private readonly List<WatchTableError> _userInputErrors;

        /// <summary>
        /// ToList builds a new list on each access, so callers cannot change the stored errors
        /// through the returned list.
        /// </summary>
        public IReadOnlyList<WatchTableError> UserInputErrors => _userInputErrors.ToList();
        public byte[] ResultData { get; }

        internal MonitorResult(TISRequestData requestData, byte[] results, VariableAddressMap symbolMap)
        {
            this.RequestData = requestData;
            this.ResultData = results;
            // Only the symbol map is checked here; a null results array is accepted and caught
            // later by the lookup methods.
            this.SymbolMap = symbolMap ?? throw new ArgumentNullException(nameof(symbolMap));
            _userInputErrors = symbolMap.UserInputErrors;
        }

        public bool IsValid(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValidity = RequestData.GetOffset(ResultElementType.VALIDITY_FLAG, daddr);
            // Only a validity byte of exactly 15 counts as valid; any other value, including 0,
            // returns false.
            return ResultData[offsetValidity] == 15;
        }

        public bool GetBoolValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            // Every typed getter follows this pattern: the span is exactly Width bytes long, so
            // the reader sees only this symbol's bytes, and AsSpan throws
            // ArgumentOutOfRangeException if offset plus width runs past the buffer.
            return ByteOrder.ReadBool(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public byte GetByteValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadByte(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public ushort GetWordValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadWord(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public UInt32 GetDWordValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadDWord(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public UInt64 GetLWordValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadLWord(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public UInt64 GetULIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadULInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public short GetIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public int GetDIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadDInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public long GetLIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadLInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public sbyte GetSIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadSInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public ushort GetUIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadUInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public uint GetUDIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadUDInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public byte GetUSIntValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadUSInt(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public float GetRealValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadReal(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public double GetLRealValue(string symbolName)
        {
            DataAddress daddr = GetMonitorDataAddress(symbolName).DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            return ByteOrder.ReadLReal(ResultData.AsSpan(offsetValue, daddr.Width));
        }

        public string GetStringValue(string symbolName)
        {
            MonitorDataAddress mDataAddress = GetMonitorDataAddress(symbolName);
            DataAddress daddr = mDataAddress.DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            var stringRepresentation = ResultData.AsSpan(offsetValue, daddr.Width);

            // The symbol's type must be a StringTypeDefinition; for any other type the as-cast
            // yields null and reading IsWString throws.
            if ((mDataAddress.DataType as StringTypeDefinition).IsWString)
            {
                // For a wide string, bytes 2 and 3 hold the current length in characters as a
                // big-endian 16-bit value, and the characters start at byte 4.
                int actualLength = BinaryPrimitives.ReadUInt16BigEndian(stringRepresentation.Slice(2, 2));
                // Each character takes two bytes; for a length of 3 this slices bytes 4 to 9. A
                // length larger than the reserved width makes Slice throw.
                var actualString = stringRepresentation.Slice(4, actualLength * 2);
                // UTF-16 big-endian matches the byte order used for the length field above.
                return Encoding.BigEndianUnicode.GetString(actualString);
            }
            else
            {
                var sb = StringBuilderHelper.GetStringBuilder();
                // For a single-byte string, byte 1 holds the current length and the characters
                // start at byte 2; byte 0 is not read.
                int actualLengthChars = stringRepresentation[1];

                //Reading single byte characters
                for (int i = 2; i < (2 + actualLengthChars); i++)
                {
                    // Each byte becomes the char with the same numeric value, so values above 127
                    // map to the matching Latin-1 code point and no encoding table is used.
                    char c = (char)stringRepresentation[i];
                    sb.Append(c);
                }

                return sb.ToString();
            }
        }
        
        //since array elements can be accessed via subscription/slice access expressions containing non constant numeric expressions
        // eg. arrayVar[variable], arrayVar[var1+var2], arrayVar[0..#10]
        // dynamic access to slice result
        public ReadOnlySpan<byte> GetArrayDataRaw(string symbolName)
        {
            MonitorDataAddress mDataAddress = GetMonitorDataAddress(symbolName);
            DataAddress daddr = mDataAddress.DataAddress;

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, daddr);
            // Returns a view over ResultData rather than a copy; the caller slices it to reach
            // individual elements.
            return ResultData.AsSpan(offsetValue, daddr.Width);
        }
        
        public List<WatchableValue> GetWatchableValuesFromActiveJob()
        {
            // Gives one entry per symbol-map entry, in map order, carrying the symbol name and its
            // data type but no value.
            return SymbolMap.SymbolToAddressMap.Select(x => new WatchableValue(x.Item1, x.Item2.DataType)).ToList();
        }

        /// <summary>
        /// Works from an address the caller already holds, so no name lookup takes place; the value
        /// is widened to long according to width and signedness.
        /// </summary>
        public long GetValue(MonitorDataAddress address)
        {
            if (ResultData == null)
            {
                throw new InvalidOperationException("Wait for a result before getting values.");
            }

            int offsetValue = RequestData.GetOffset(ResultElementType.VALUE, address.DataAddress);
            // The Signed flag decides whether the top bit of the Width bytes is sign-extended into
            // the long.
            return ByteOrder.ReadWithWidth(address.DataAddress.Width, ResultData.AsSpan(offsetValue, address.DataAddress.Width), address.DataType.Signed);
        }

        public MonitorDataAddress GetMonitorDataAddress(string symbolName)
        {
            if (ResultData == null)
            {
                throw new InvalidOperationException("Wait for a result before getting values.");
            }

            // The match ignores case and takes the first entry, so two symbols that differ only in
            // case cannot both be reached by name.
            var kvp = SymbolMap.SymbolToAddressMap.FirstOrDefault(x => string.Equals(x.Item1, symbolName, StringComparison.OrdinalIgnoreCase));
            // For a missing name FirstOrDefault yields a default tuple whose Item2 is null, which
            // is how "not found" is detected.
            if (kvp.Item2 == null)
            {
                throw new ArgumentException("Cannot find Symbol with Name " + symbolName + ".");
            }

            return kvp.Item2;
        }
    }
}
