/*
 * Defines the signed and unsigned integer types from 8 to 64 bits. Each converter parses text with
 * the Parse of the .NET type of the same size. Out-of-range input therefore throws
 * OverflowException and malformed text throws FormatException. BlindCast then copies the parsed
 * value's raw bytes into a long.
 */
using System;

namespace AX.Welrator.Monitor.Models
{
    public class IntegerTypeDefinition : ScalarType
    {

        public override int BitWidth { get; }

        protected IntegerTypeDefinition(string name, int bitWidth, bool signed, Func<string, long> convert) : base(name, signed, convert)
        {
            BitWidth = bitWidth;
        }

        /// <summary>
        /// Signed values are not sign-extended. For example, "-1" as SINT parses to sbyte -1, whose
        /// byte is 0xFF, so Convert returns 255. As DINT the same text returns 4294967295.
        /// </summary>
        public static IntegerTypeDefinition SignedInt8 = new IntegerTypeDefinition("SINT", 8, true, GetParseBlindCastConverter<sbyte>(sbyte.Parse));
        public static IntegerTypeDefinition SignedInt16 = new IntegerTypeDefinition("INT", 16, true, GetParseBlindCastConverter<short>(short.Parse));
        public static IntegerTypeDefinition SignedInt32 = new IntegerTypeDefinition("DINT", 32, true, GetParseBlindCastConverter<int>(int.Parse));
        public static IntegerTypeDefinition SignedInt64 = new IntegerTypeDefinition("LINT", 64, true, GetParseBlindCastConverter<long>(long.Parse));
        public static IntegerTypeDefinition UnsignedInt8 = new IntegerTypeDefinition("USINT", 8, false, GetParseBlindCastConverter<byte>(byte.Parse));
        public static IntegerTypeDefinition UnsignedInt16 = new IntegerTypeDefinition("UINT", 16, false, GetParseBlindCastConverter<ushort>(ushort.Parse));
        public static IntegerTypeDefinition UnsignedInt32 = new IntegerTypeDefinition("UDINT", 32, false, GetParseBlindCastConverter<uint>(uint.Parse));
        public static IntegerTypeDefinition UnsignedInt64 = new IntegerTypeDefinition("ULINT", 64, false, GetParseBlindCastConverter<ulong>(ulong.Parse));

    }
}
