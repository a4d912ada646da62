using System;
using System.Text;
using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Monitor.ValueInterpretation
{
    /// <summary>
    /// Reads the PLC's elementary types from raw result bytes.
    /// </summary>
    internal static class TypeReaders
    {
        internal static bool ReadBool(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadBool(data, endianess);
        internal static byte ReadByte(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadByte(data, endianess);
        internal static ushort ReadWord(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadWord(data, endianess);
        internal static uint ReadDWord(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadDWord(data, endianess);
        internal static ulong ReadLWord(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadLWord(data, endianess);
        internal static sbyte ReadSInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadSInt(data, endianess);
        internal static short ReadInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadInt(data, endianess);
        internal static int ReadDInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadDInt(data, endianess);
        internal static long ReadLInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadLInt(data, endianess);
        internal static byte ReadUSInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadUSInt(data, endianess);
        internal static ushort ReadUInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadUInt(data, endianess);
        internal static uint ReadUDInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadUDInt(data, endianess);
        internal static ulong ReadULInt(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadULInt(data, endianess);
        internal static float ReadReal(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadReal(data, endianess);
        internal static double ReadLReal(byte[] data, IntegerEndianess endianess) => ByteOrder.ReadLReal(data, endianess);
        /// <summary>
        /// One byte taken as character code 0..255, the same mapping Latin-1 gives STRING
        /// characters.
        /// </summary>
        internal static char ReadChar(byte[] data, IntegerEndianess endianess) => (char)ByteOrder.ReadUSInt(data, endianess);
        /// <summary>
        /// Two bytes taken as one UTF-16 code unit.
        /// </summary>
        internal static char ReadWChar(byte[] data, IntegerEndianess endianess) => (char)ByteOrder.ReadUInt(data, endianess);

        /// <summary>
        /// A STRING holds its maximum length in byte 0, its actual length in byte 1 and one byte per character
        /// from byte 2.
        /// </summary>
        internal static string ReadString(byte[] data, IntegerEndianess endianess)
        {
            // Fewer than two bytes throws on the index. The length byte is capped by the bytes
            // present, so a stale length does not throw: 12 bytes with length 20 give 10
            // characters.
            var length = Math.Min(data[1], data.Length - 2);
            // Latin-1 turns each byte into exactly one character.
            return Encoding.Latin1.GetString(data, 2, length);
        }

        /// <summary>
        /// A WSTRING holds its maximum length in bytes 0..1, its actual length in bytes 2..3 and two bytes per
        /// character from byte 4.
        /// </summary>
        internal static string ReadWString(byte[] data, IntegerEndianess endianess)
        {
            // The length counts characters and is capped by whole character pairs present: 13
            // bytes with length 10 give 4 characters, and the odd byte is ignored.
            var length = Math.Min(ByteOrder.ReadUInt(data.AsSpan(2), endianess), (data.Length - 4) / 2);
            // The character bytes follow the same byte order as the length field.
            var encoding = endianess == IntegerEndianess.Big ? Encoding.BigEndianUnicode : Encoding.Unicode;
            return encoding.GetString(data, 4, length * 2);
        }
    }
}
