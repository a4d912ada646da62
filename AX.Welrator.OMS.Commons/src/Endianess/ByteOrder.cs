/*
 * Converts between byte spans and integers or floating point numbers in a byte order chosen per
 * call. Every reader goes through ReadWithWidth, which assembles up to eight bytes into a ulong,
 * optionally sign-extends it, and returns it as long. The typed readers cast that result to their
 * own width, and the float readers reinterpret its bits. The writers shift each byte out of the
 * value into the destination span. In all methods an endianess other than Little or Big, a bad
 * length or a too short span throws ArgumentOutOfRangeException, and no state is kept between
 * calls.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AX.Welrator.OMS.Commons.Endianess
{
    public static class ByteOrder
    {
        /// <summary>
        /// Writes the lowest length bytes of value to the start of destination, where byte i of the
        /// value holds bits 8*i to 8*i+7. For value 0x010203 and length 3, little endian gives 03
        /// 02 01 and big endian gives 01 02 03. Higher bytes of value are dropped, a length of 0
        /// writes nothing, and bytes past length stay unchanged.
        /// </summary>
        public static void WriteWithWidth(ulong value, int length, Span<byte> destination, IntegerEndianess endianess)
        {
            // The limit of 8 is the size of the ulong value.
            if (length < 0 || length > 8)
                throw new ArgumentOutOfRangeException(nameof(length));

            // This is checked before any byte is written, so a too short destination is left
            // untouched.
            if (destination.Length < length)
                throw new ArgumentOutOfRangeException(nameof(destination));

            if (endianess == IntegerEndianess.Little)
            {
                for (int i=0;i<length; ++i)
                    destination[i] = (byte) ((value >> 8*i) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                // Big endian places the least significant byte at the last index, length - 1.
                for (int i = 0; i < length; ++i)
                    destination[length - 1 - i] = (byte)((value >> 8 * i) & 0xFF);
            } else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        /// <summary>
        /// Reads one byte unsigned: any nonzero byte gives true and only 0 gives false. Endianess
        /// cannot change one byte, but an invalid value still throws.
        /// </summary>
        public static bool ReadBool(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            ulong val = (ulong)ReadWithWidth(1, source, endianess, false);
            return Convert.ToBoolean(val);
        }

        /// <summary>
        /// The typed readers pass their width to ReadWithWidth. In the default unchecked context,
        /// the cast keeps exactly the bytes that were read. As a result, the signed flag never
        /// changes what these methods return: a signed type gets its sign from its own top bit. For
        /// example, byte 80 is 0x80 from ReadByte and -128 from ReadSInt.
        /// </summary>
        public static byte ReadByte(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (byte)ReadWithWidth(1, source, endianess, true);
        }

        public static UInt16 ReadWord(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (UInt16)ReadWithWidth(2, source, endianess, true);
        }

        public static UInt32 ReadDWord(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (UInt32)ReadWithWidth(4, source, endianess, true);
        }

        public static UInt64 ReadLWord(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            // With eight bytes the whole ulong is filled and no sign extension takes place. The
            // cast turns a long that came back negative into the original unsigned value again.
            return (UInt64)ReadWithWidth(8, source, endianess, true);
        }

        public static SByte ReadSInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (SByte)ReadWithWidth(1, source, endianess, true);
        }

        public static Int16 ReadInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (Int16)ReadWithWidth(2, source, endianess, true);
        }

        public static Int32 ReadDInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (Int32)ReadWithWidth(4, source, endianess, true);
        }

        public static Int64 ReadLInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            // Big-endian bytes FF FF FF FF FF FF FF FE give -2.
            return (Int64)ReadWithWidth(8, source, endianess, true);
        }

        public static Byte ReadUSInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (Byte)ReadWithWidth(1, source, endianess, false);
        }

        public static UInt16 ReadUInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (UInt16)ReadWithWidth(2, source, endianess, false);
        }

        public static UInt32 ReadUDInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (UInt32)ReadWithWidth(4, source, endianess, false);
        }

        public static UInt64 ReadULInt(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            return (UInt64)ReadWithWidth(8, source, endianess, false);
        }

        /// <summary>
        /// Reads four bytes as a UInt32 in the given order and reinterprets those bits as an IEEE
        /// 754 single, with no numeric conversion. For example, big-endian 3F 80 00 00 gives
        /// 0x3F800000, which is 1.0f. The bits pass through a stack buffer viewed with
        /// MemoryMarshal.Cast.
        /// </summary>
        public static unsafe float ReadReal(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            unsafe
            {
                byte* buffer = stackalloc byte[4];
                (*(int*)buffer) = (int)ReadUDInt(source, endianess);
                var span = new Span<UInt32>(buffer, 1);
                return MemoryMarshal.Cast<UInt32, float>(span)[0];                
            }
        }

        /// <summary>
        /// Works like ReadReal with eight bytes and a double; big-endian 3F F0 00 00 00 00 00 00
        /// gives 1.0.
        /// </summary>
        public static unsafe double ReadLReal(ReadOnlySpan<byte> source, IntegerEndianess endianess)
        {
            unsafe
            {
                byte* buffer = stackalloc byte[8];
                (*(long*)buffer) = (long)ReadULInt(source, endianess);
                return MemoryMarshal.Cast<UInt64, double>(new Span<UInt64>(buffer, 1))[0];
            }
        }

        /// <summary>
        /// Reads signed/unsigned byte array with defined endianess and length into signed long
        /// </summary>
        /// <param name="length"> byte array length </param>
        /// <param name="source"> byte array </param>
        /// <param name="endianess"> byte order </param>
        /// <param name="signed"> flag for converting unsigned to signed</param>
        public static long ReadWithWidth(int length, ReadOnlySpan<byte> source, IntegerEndianess endianess, bool signed)
        {
            if (length < 0 || length > 8)
                throw new ArgumentOutOfRangeException(nameof(length));

            if (source.Length < length)
                throw new ArgumentOutOfRangeException(nameof(source));

            // Assembling into a ulong keeps shifts and the 0xFF fill free of sign handling; only
            // the final cast yields a long.
            ulong result = 0;

            if (endianess == IntegerEndianess.Little)
            {
                // b is declared outside the loop so that afterwards it still holds the last byte
                // read. In little endian that is the most significant byte, which carries the sign
                // bit.
                byte b = 0;
                for (int i = 0; i < length; ++i)
                {
                    b = source[i];
                    result |= (((ulong)b) << (8 * i));
                }

                // Sign extension sets bytes length to 7 to 0xFF. For example, little-endian FE FF
                // with length 2 gives 0xFFFE, which becomes 0xFFFFFFFFFFFFFFFE, that is -2. With
                // length 0, b stays 0, nothing is extended and the result is 0.
                if (signed && ((b & 0x80) == 0x80))
                {
                    for (int i = length; i < 8; ++i)
                        result |= 0xFFUL << (8 * i);
                }
            }
            else if (endianess == IntegerEndianess.Big)
            {
                for (int i = 0; i < length; ++i)
                {
                    // In big endian the last source byte is the least significant, so
                    // source[length - 1 - i] lands at bit 8*i.
                    byte b = source[length - 1 - i];
                    result |= (((ulong)b) << (8 * i));
                }

                // Here the sign bit is in source[0]. The length > 0 test guards that index, since
                // a zero-length read may pass an empty span.
                if (length > 0 && signed && ((source[0] & 0x80) == 0x80))
                {
                    for (int i = length; i < 8; ++i)
                        result |= 0xFFUL << (8 * i);
                }
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));

            // Unsigned eight-byte values above long.MaxValue come back negative, and casting to
            // ulong restores the same bits.
            return (long)result;
        }

        #region Write

        /// <summary>
        /// Each Write overload writes exactly the width of its type at the start of destination,
        /// after checking that the span is long enough, and leaves later bytes unchanged. For a
        /// single byte both orders write the same byte.
        /// </summary>
        public static void Write(SByte value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 1)
                throw new ArgumentOutOfRangeException(nameof(destination));

            // Casting to UInt64 sign-extends, so -2 becomes 0xFFFFFFFFFFFFFFFE, but only the low
            // byte FE is written.
            UInt64 val = (UInt64)value;
            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((val >> 0) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((val >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(Byte value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 1)
                throw new ArgumentOutOfRangeException(nameof(destination));


            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((value >> 0) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((value >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(Int16 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 2)
                throw new ArgumentOutOfRangeException(nameof(destination));

            // Casting to UInt16 first makes a negative number its two's complement bits: -2
            // becomes 0xFFFE, written FE FF in little endian and FF FE in big endian.
            UInt64 val = (UInt16)value;
            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((val >> 0) & 0xFF);
                destination[1] = (byte)((val >> 8) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((val >> 8) & 0xFF);
                destination[1] = (byte)((val >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(UInt16 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 2)
                throw new ArgumentOutOfRangeException(nameof(destination));

            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((value >> 0) & 0xFF);
                destination[1] = (byte)((value >> 8) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((value >> 8) & 0xFF);
                destination[1] = (byte)((value >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(Int32 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 4)
                throw new ArgumentOutOfRangeException(nameof(destination));

            // Passing through UInt32 keeps the upper half of val zero. For example, -1 is written
            // as FF FF FF FF in either order.
            UInt64 val = (UInt32)value;
            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((val >> 0) & 0xFF);
                destination[1] = (byte)((val >> 8) & 0xFF);
                destination[2] = (byte)((val >> 16) & 0xFF);
                destination[3] = (byte)((val >> 24) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((val >> 24) & 0xFF);
                destination[1] = (byte)((val >> 16) & 0xFF);
                destination[2] = (byte)((val >> 8) & 0xFF);
                destination[3] = (byte)((val >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(UInt32 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 4)
                throw new ArgumentOutOfRangeException(nameof(destination));

            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((value >> 0) & 0xFF);
                destination[1] = (byte)((value >> 8) & 0xFF);
                destination[2] = (byte)((value >> 16) & 0xFF);
                destination[3] = (byte)((value >> 24) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((value >> 24) & 0xFF);
                destination[1] = (byte)((value >> 16) & 0xFF);
                destination[2] = (byte)((value >> 8) & 0xFF);
                destination[3] = (byte)((value >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(Int64 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 8)
                throw new ArgumentOutOfRangeException(nameof(destination));

            // The cast keeps all 64 bits, so negative numbers are written as their two's
            // complement.
            UInt64 val = (UInt64)value;
            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((val >> 0) & 0xFF);
                destination[1] = (byte)((val >> 8) & 0xFF);
                destination[2] = (byte)((val >> 16) & 0xFF);
                destination[3] = (byte)((val >> 24) & 0xFF);
                destination[4] = (byte)((val >> 32) & 0xFF);
                destination[5] = (byte)((val >> 40) & 0xFF);
                destination[6] = (byte)((val >> 48) & 0xFF);
                destination[7] = (byte)((val >> 56) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                // The most significant byte comes first, so 0x0102030405060708 is written as 01 02
                // 03 04 05 06 07 08.
                destination[0] = (byte)((val >> 56) & 0xFF);
                destination[1] = (byte)((val >> 48) & 0xFF);
                destination[2] = (byte)((val >> 40) & 0xFF);
                destination[3] = (byte)((val >> 32) & 0xFF);
                destination[4] = (byte)((val >> 24) & 0xFF);
                destination[5] = (byte)((val >> 16) & 0xFF);
                destination[6] = (byte)((val >> 8) & 0xFF);
                destination[7] = (byte)((val >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        public static void Write(UInt64 value, Span<byte> destination, IntegerEndianess endianess)
        {
            if (destination.Length < 8)
                throw new ArgumentOutOfRangeException(nameof(destination));

            if (endianess == IntegerEndianess.Little)
            {
                destination[0] = (byte)((value >> 0) & 0xFF);
                destination[1] = (byte)((value >> 8) & 0xFF);
                destination[2] = (byte)((value >> 16) & 0xFF);
                destination[3] = (byte)((value >> 24) & 0xFF);
                destination[4] = (byte)((value >> 32) & 0xFF);
                destination[5] = (byte)((value >> 40) & 0xFF);
                destination[6] = (byte)((value >> 48) & 0xFF);
                destination[7] = (byte)((value >> 56) & 0xFF);
            }
            else if (endianess == IntegerEndianess.Big)
            {
                destination[0] = (byte)((value >> 56) & 0xFF);
                destination[1] = (byte)((value >> 48) & 0xFF);
                destination[2] = (byte)((value >> 40) & 0xFF);
                destination[3] = (byte)((value >> 32) & 0xFF);
                destination[4] = (byte)((value >> 24) & 0xFF);
                destination[5] = (byte)((value >> 16) & 0xFF);
                destination[6] = (byte)((value >> 8) & 0xFF);
                destination[7] = (byte)((value >> 0) & 0xFF);
            }
            else
                throw new ArgumentOutOfRangeException(nameof(endianess));
        }

        #endregion

    }
}
