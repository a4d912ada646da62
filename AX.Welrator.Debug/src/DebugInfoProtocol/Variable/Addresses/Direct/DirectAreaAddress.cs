/*
 * Identifies a location by area and offset, both fixed at construction. CreateAddressWithOffset
 * returns a new address with the offset added and the area kept, leaving this one unchanged.
 * Equals accepts only another DirectAreaAddress with the same area and offset; other address kinds
 * are never equal.
 */
using System.Diagnostics.CodeAnalysis;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct
{
    internal class DirectAreaAddress : IDirectArea
    {
        public DirectArea Area { get; }
        public ulong Offset { get; }

        internal DirectAreaAddress(DirectArea area, ulong offset)
        {
            this.Area = area;
            this.Offset = offset;
        }

        public IAddress CreateAddressWithOffset(ulong relativeOffset)
        {
            return new DirectAreaAddress(this.Area, this.Offset + relativeOffset);
        }

        public bool Equals([AllowNull] IAddress other)
        {
            if (other is null || other is not DirectAreaAddress otherAddress)
            {
                return false;
            }
            if (this.Area == otherAddress.Area &&
                this.Offset == otherAddress.Offset)
            {
                return true;
            }
            return false;
        }
    }
}
