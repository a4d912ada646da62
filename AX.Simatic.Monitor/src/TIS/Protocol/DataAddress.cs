/*
 * Models the address kinds a request can target: byte ranges in a direct area, bit ranges in a
 * direct area, ranges in a numbered data block, offsets through a numbered pointer, and native
 * slots. Each kind sets its fields, Width included, in its constructor. Visit hands the concrete
 * instance to the visitor's matching Accept overload, so callers can work on a DataAddress without
 * testing its kind. Equality is by value: the base-typed overload casts with as, so an address of
 * another kind becomes null and compares unequal.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.Monitor.TIS.Protocol;
using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    /// <summary>
    /// Base class for all kinds of data addresses: areas, data blocks, native slots
    /// </summary>
    public abstract class DataAddress : IEquatable<DataAddress>
    {
        /// <summary>
        /// Each implementation throws ArgumentNullException for a null visitor and otherwise passes
        /// data through unchanged to the Accept overload for its own type.
        /// </summary>
        public abstract void Visit<TData>(IRequestVisitor<TData> visitor, TData data);

        /// <summary>
        /// Each implementation returns false for null or for another concrete type and true for the
        /// same reference. Otherwise it compares its own fields, Width included.
        /// </summary>
        public abstract bool Equals(DataAddress other);

        /// <summary>
        /// Returns the data width in bytes
        /// </summary>
        public int Width { get; protected set; }
    }

    /// <summary>
    /// Byte-addressed location in a direct memory area.
    /// </summary>
    public class DataAddressArea : DataAddress, IEquatable<DataAddressArea>
    {
        /// <summary>
        /// Width uses integer division with a floor of 1: bitWidth 16 gives 2 and bitWidth 12 gives
        /// 1, while 1 or 0 also gives 1, so a sub-byte value still spans one byte.
        /// </summary>
        public DataAddressArea(DirectArea dataArea, int offset, int bitWidth)
        {
            Width = Math.Max(1, bitWidth / 8);
            DataArea = dataArea;
            Offset = offset;
        }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            // Here this is typed as DataAddressArea, so overload resolution picks the visitor's
            // Accept for area addresses.
            visitor.Accept(data, this);
        }

        public DirectArea DataArea { get; }

        public int Offset { get; }

        /// <summary>
        /// Because Width is derived, bitWidths 16 and 15 give widths 2 and 1, so such addresses are
        /// unequal even at the same area and offset.
        /// </summary>
        public bool Equals(DataAddressArea other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // The type check keeps a subclass instance from comparing equal to a base instance
            // with the same fields.
            return other.GetType() == GetType()
                   && other.Offset.Equals(Offset)
                   && other.Width.Equals(Width)
                   && other.DataArea.Equals(DataArea);
        }

        /// <summary>
        /// A null or non-area address becomes null through as, which the typed overload answers
        /// with false.
        /// </summary>
        public override bool Equals(DataAddress other)
        {
            return Equals(other as DataAddressArea);
        }

        public override string ToString()
        {
            // Example: area Memory, width 2, offset 10 prints as "%Memory:2 10".
            return $"%{DataArea}:{Width} {Offset}";
        }
    }

    /// <summary>
    /// Bit-addressed location in a direct area; unlike the others, Width holds the bit width
    /// unchanged.
    /// </summary>
    public class DataAddressAreaBit : DataAddress, IEquatable<DataAddressAreaBit>
    {
        /// <summary>
        /// The offset counts bits and is held as a long, so the byte is BitOffset / 8 and the bit
        /// within it is BitOffset % 8.
        /// </summary>
        public DataAddressAreaBit(DirectArea dataArea, long bitOffset, int bitWidth)
        {
            // Not divided by 8, so Width here counts bits while the other address kinds count
            // bytes.
            Width = bitWidth;
            DataArea = dataArea;
            BitOffset = bitOffset;
        }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }

        public DirectArea DataArea { get; }

        public long BitOffset { get; }

        public bool Equals(DataAddressAreaBit other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // Both bit offset and bit width are compared, so two bit addresses in the same byte
            // but at different bits are unequal.
            return other.GetType() == GetType()
                   && other.BitOffset.Equals(BitOffset)
                   && other.Width.Equals(Width)
                   && other.DataArea.Equals(DataArea);
        }

        public override bool Equals(DataAddress other)
        {
            return Equals(other as DataAddressAreaBit);
        }

        public override string ToString()
        {
            // Splits the bit offset into byte and bit; bit offset 19 prints as byte 2, bit 3.
            return $"%{DataArea}{Width} {BitOffset / 8}.{BitOffset % 8}";
        }
    }

    /// <summary>
    /// Location inside a numbered data block, with an optional signature.
    /// </summary>
    public class DataAddressDataBlock : DataAddress, IEquatable<DataAddressDataBlock>
    {
        /// <summary>
        /// Width follows the same byte rule as area addresses. The signature is stored as given and
        /// may be null.
        /// </summary>
        public DataAddressDataBlock(int blockNumber, DirectDBArea range, int offset, int bitWidth, long? signature)
        {
            Width = Math.Max(1, bitWidth / 8);
            BlockNumber = blockNumber;
            Range = range;
            Offset = offset;
            Signature = signature;
        }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }

        public int BlockNumber { get; }

        public DirectDBArea Range { get; }

        public int Offset { get; }

        public long? Signature { get; }

        public bool Equals(DataAddressDataBlock other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // Signature is not compared, so addresses differing only in it count as
            // equal.
            return other.GetType() == GetType()
                   && other.Offset.Equals(Offset)
                   && other.Width.Equals(Width)
                   && other.BlockNumber.Equals(BlockNumber)
                   && other.Range.Equals(Range);
        }

        public override bool Equals(DataAddress other)
        {
            return Equals(other as DataAddressDataBlock);
        }

        public override string ToString()
        {
            // Range and Signature are left out of the text; block 5, width 4, offset 8 prints as
            // "DB5:4 8".
            return $"DB{BlockNumber}:{Width} {Offset}";
        }
    }

    /// <summary>
    /// Address reached through a numbered pointer plus an offset.
    /// </summary>
    public class DataAddressIndirectOffset : DataAddress
    {
        /// <summary>
        /// Offset defaults to 0 when omitted and, being unsigned, cannot be negative.
        /// </summary>
        public DataAddressIndirectOffset(int bitWidth, Access access, ushort pointerNumber, ulong offset = 0)
        {
            // 8 bits give width 1; any value below 8 also gives 1.
            Width = Math.Max(1, bitWidth / 8);
            Access = access;
            PointerNumber = pointerNumber;
            Offset = offset;
        }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }

        public Access Access { get; }

        public ushort PointerNumber { get; }

        public ulong Offset { get; }

        public bool Equals(DataAddressIndirectOffset other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // A change in pointer number or offset alone makes two indirect addresses unequal.
            return other.GetType() == GetType()
                   && other.Access.Equals(Access)
                   && other.Width.Equals(Width)
                   && other.PointerNumber.Equals(PointerNumber)
                   && other.Offset.Equals(Offset);
        }

        public override bool Equals(DataAddress other)
        {
            return Equals(other as DataAddressIndirectOffset);
        }

        public override string ToString()
        {
            // The access name follows "Indirect", and the offset is shown in brackets; pointer 3,
            // width 2, offset 16 ends in "Pointer:2 3 [16]".
            return $"Indirect{Access}Pointer:{Width} {PointerNumber} [{Offset}]";
        }
    }

    /// <summary>
    /// Address of a native slot identified by location, scope and number.
    /// </summary>
    public class DataAddressNative : DataAddress
    {
        public DataAddressNative(int bitWidth, SlotKind location, SlotScope scope, ulong number)
        {
            // Same byte rule as the other byte-sized kinds: bitWidth 64 gives 8.
            Width = Math.Max(1, bitWidth / 8);
            Location = location;
            Scope = scope;
            Number = number;
        }

        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }

        public SlotKind Location { get; }

        public SlotScope Scope { get; }

        public ulong Number { get; }

        public bool Equals(DataAddressNative other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            // The same slot number under a different scope or location is a different address.
            return other.GetType() == GetType()
                   && other.Location.Equals(Location)
                   && other.Scope.Equals(Scope)
                   && other.Width.Equals(Width)
                   && other.Number.Equals(Number);
        }

        public override bool Equals(DataAddress other)
        {
            return Equals(other as DataAddressNative);
        }

        public override string ToString()
        {
            // Scope and location names are joined with no separator; width 4 and number 7 end the
            // text as ":4 7".
            return $"Native{Scope}{Location}:{Width} {Number}";
        }
    }
}
