/*
 * Identifies a location by area, data block and offset, all fixed at construction.
 * CreateAddressWithOffset returns a new address with the offset added and the area and block kept.
 * Equality requires another DirectDBAddress with the same area and offset and a block for which
 * Equals holds; other address kinds are never equal.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Variable.AddressInfos;
using System;
using System.Diagnostics.CodeAnalysis;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct
{
    internal class DirectDBAddress : IDirectDB
    {
        public ulong Offset { get; }
        public DirectDBArea Area { get; }
        public Block.IBlock DB { get; }

        /// <summary>
        /// The parameter order is area, block, offset, which differs from the order the properties
        /// are declared in.
        /// </summary>
        internal DirectDBAddress(DirectDBArea area, Block.IBlock dB, ulong offset)
        {
            this.Offset = offset;
            this.Area = area;
            this.DB = dB;
        }

        public IAddress CreateAddressWithOffset(ulong relativeOffset)
        {
            return new DirectDBAddress(this.Area, this.DB, this.Offset + relativeOffset);
        }

        public bool Equals([AllowNull] IAddress other)
        {
            if (other is null || other is not DirectDBAddress otherAddress)
            {
                return false;
            }
            if (this.Area == otherAddress.Area &&
                this.Offset == otherAddress.Offset &&
                this.DB.Equals(otherAddress.DB))
            {
                return true;
            }
            return false;
        }
    }
}
