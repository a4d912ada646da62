// Stand-in for the OMS client library, which cannot be had here: Value, the typed variant that carries every
// attribute. A scalar keeps its number, text or bytes; an array or structure keeps its elements by index. The
// simulated PLC stores Values as they are and saves them as JSON, so every read answers what was written.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Siemens.Automation.OMSPlus.Managed
{
    public sealed class Value : IDisposable
    {
        public Value()
        {
        }

        public Value(bool value) => SetValue(value);
        public Value(byte value) => SetValue(value);
        public Value(Rid value) => SetValue(value);

        [JsonInclude] internal ScalarValueType Type { get; set; }
        [JsonInclude] internal ArrayValueType Array { get; set; }
        [JsonInclude] internal ulong Number { get; set; }
        [JsonInclude] internal string Text { get; set; }
        [JsonInclude] internal byte[] Bytes { get; set; }
        [JsonInclude] internal SortedDictionary<uint, Value> Elements { get; set; }

        [JsonIgnore] public ValueType ValType => new ValueType(Type, Array);

        public Error SetValue(bool value) => SetNumber(ScalarValueType.ScalarValueTypeBool, value ? 1UL : 0UL);
        public Error SetValue(byte value) => SetNumber(ScalarValueType.ScalarValueTypeUINT8, value);
        public Error SetValue(ushort value) => SetNumber(ScalarValueType.ScalarValueTypeUINT16, value);
        public Error SetValue(int value) => SetNumber(ScalarValueType.ScalarValueTypeINT32, unchecked((ulong)value));
        public Error SetValue(uint value) => SetNumber(ScalarValueType.ScalarValueTypeUINT32, value);
        public Error SetValue(ulong value) => SetNumber(ScalarValueType.ScalarValueTypeUINT64, value);
        public Error SetValue(Rid value) => SetNumber(ScalarValueType.ScalarValueTypeRID, value.RID);
        public Error SetValue(Bitset8 value) => SetNumber(ScalarValueType.ScalarValueTypeBitset8, value.ByteValue);
        public Error SetValue(Timespan value) => SetNumber(ScalarValueType.ScalarValueTypeTimespan, unchecked((ulong)value.Int64Value));
        public Error SetValue(Timestamp value) => SetNumber(ScalarValueType.ScalarValueTypeTimestamp, unchecked((ulong)value.Int64Value));

        public Error SetValue(string value)
        {
            if (value == null)
                return Error.Fail;
            Reset(ScalarValueType.ScalarValueTypeString, ArrayValueType.ArrayValueTypeScalar);
            Text = value;
            return Error.Ok;
        }

        /// <summary>Bytes stay a blob when the value was typed as one; otherwise they are an octet string.</summary>
        public Error SetValue(byte[] value)
        {
            if (value == null)
                return Error.Fail;
            Reset(Type == ScalarValueType.Blob ? ScalarValueType.Blob : ScalarValueType.ScalarValueTypeOctetString, ArrayValueType.ArrayValueTypeScalar);
            Bytes = (byte[])value.Clone();
            return Error.Ok;
        }

        /// <summary>Sets one element of an array; the element is copied.</summary>
        public Error SetValue(uint index, Value element)
        {
            if (Elements == null || element == null)
                return Error.Fail;
            Elements[index] = element.Clone();
            return Error.Ok;
        }

        /// <summary>A dense array gets its count of empty elements; a sparse one gets them as they are set.</summary>
        public Error SetEmptyArrayValue(ValueType type, uint count)
        {
            Reset(type.ScalarVT, type.ArrayVT);
            Elements = new SortedDictionary<uint, Value>();
            for (uint i = 0; type.ArrayVT != ArrayValueType.Sparse && i < count; i++)
                Elements[i] = new Value { Type = type.ScalarVT };
            return Error.Ok;
        }

        public Error SetEmptyValueScalar(ScalarValueType type)
        {
            Reset(type, ArrayValueType.ArrayValueTypeScalar);
            return Error.Ok;
        }

        public Error GetValue(ref byte value) { var ok = TryNumber(out var v); if (ok) value = (byte)v; return Error.Of(ok); }
        public Error GetValue(ref ushort value) { var ok = TryNumber(out var v); if (ok) value = (ushort)v; return Error.Of(ok); }
        public Error GetValue(ref uint value) { var ok = TryNumber(out var v); if (ok) value = (uint)v; return Error.Of(ok); }
        public Error GetValue(ref ulong value) { var ok = TryNumber(out var v); if (ok) value = v; return Error.Of(ok); }
        public Error GetValue(ref Rid value) { var ok = TryNumber(out var v); if (ok) value = new Rid((uint)v); return Error.Of(ok); }
        public Error GetValue(ref Timestamp value) { var ok = TryNumber(out var v); if (ok) value = new Timestamp(unchecked((long)v)); return Error.Of(ok); }

        public Error GetValue(ref string value)
        {
            if (Type != ScalarValueType.ScalarValueTypeString || Elements != null)
                return Error.Fail;
            value = Text;
            return Error.Ok;
        }

        public Error GetValue(ref byte[] value)
        {
            if (Bytes == null || Elements != null)
                return Error.Fail;
            value = (byte[])Bytes.Clone();
            return Error.Ok;
        }

        public Error GetValue(uint index, ref Value element)
        {
            if (Elements == null || !Elements.TryGetValue(index, out var found))
                return Error.Fail;
            element = found.Clone();
            return Error.Ok;
        }

        /// <summary>Nothing unmanaged is held.</summary>
        public void Dispose()
        {
        }

        internal bool IsEmpty => Type == ScalarValueType.ScalarValueTypeNull && Elements == null;

        internal Value Clone()
        {
            return new Value
            {
                Type = Type, Array = Array, Number = Number, Text = Text, Bytes = (byte[])Bytes?.Clone(),
                Elements = Elements == null ? null : new SortedDictionary<uint, Value>(Elements.ToDictionary(e => e.Key, e => e.Value.Clone()))
            };
        }

        internal void CopyFrom(Value other)
        {
            var copy = other.Clone();
            (Type, Array, Number, Text, Bytes, Elements) = (copy.Type, copy.Array, copy.Number, copy.Text, copy.Bytes, copy.Elements);
        }

        internal int ByteSize => (Bytes?.Length ?? 0) + (Text?.Length ?? 0) * 2 + (Elements?.Values.Sum(e => e.ByteSize) ?? 0) + 8;

        private void Reset(ScalarValueType type, ArrayValueType array)
        {
            (Type, Array, Number, Text, Bytes, Elements) = (type, array, 0, null, null, null);
        }

        private Error SetNumber(ScalarValueType type, ulong number)
        {
            Reset(type, ArrayValueType.ArrayValueTypeScalar);
            Number = number;
            return Error.Ok;
        }

        private bool TryNumber(out ulong number)
        {
            number = Number;
            return Elements == null && Type >= ScalarValueType.ScalarValueTypeBool && Type <= ScalarValueType.ScalarValueTypeTimestamp;
        }
    }
}
