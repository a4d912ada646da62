/*
 * Writes integers to a stream in one byte order fixed at construction. Each call encodes the value
 * into a single reused 8-byte buffer through ByteOrder, then writes only the value's width from it
 * to the stream. Because every call fills and writes the same buffer, calls on one instance must
 * not overlap. The endianess is not checked here: a value other than Little or Big makes the first
 * write throw inside ByteOrder, before anything reaches the stream.
 */
using AX.Welrator.OMS.Commons.Endianess;
using System;
using System.IO;

namespace AX.Welrator.OMS.Commons.Endianess
{
    public class StreamIntegerWriter
    {
        public IntegerEndianess Endianess { get; }

        public Stream Stream { get; }

        /// <summary>
        /// Eight bytes hold the widest value, so ByteOrder's destination length checks always pass
        /// for this buffer.
        /// </summary>
        readonly byte[] m_Buffer = new byte[8];

        public StreamIntegerWriter(Stream stream, IntegerEndianess endianess)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            Stream = stream;
            Endianess = endianess;
        }

        public void Write(sbyte value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 1);
        }

        public void Write(byte value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 1);
        }

        public void Write(short value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 2);
        }

        public void Write(ushort value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 2);
        }

        public void Write(int value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 4);
        }

        public void Write(uint value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 4);
        }

        public void Write(long value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 8);
        }

        public void Write(ulong value)
        {
            ByteOrder.Write(value, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, 8);
        }

        public void WriteWithWidth(ulong value, int length)
        {
            // Checked before encoding, so an invalid length throws before the stream receives any
            // byte.
            if (length < 0 || length > 8)                
                throw new ArgumentOutOfRangeException(nameof(length));

            ByteOrder.WriteWithWidth(value, length, m_Buffer, Endianess);
            Stream.Write(m_Buffer, 0, length);
        }

        public void WriteWithWidth(long value, int length)
        {
            // The long is passed on as its two's complement bits, so -1 with length 2 writes FF
            // FF.
            WriteWithWidth((ulong)value, length);
        }
    }
}
