/*
 * An address reached through a pointer held in a native slot, plus an offset. Applying an offset
 * makes a new address and leaves the original unchanged.
 */
using System.Diagnostics.CodeAnalysis;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native {
    internal class IndirectNativePointerAddress : IIndirectNativePointer, IAddressOffset {
        public SlotScope Scope { get; }

        public ulong Offset { get; }

        public uint Number { get; }

        internal IndirectNativePointerAddress(SlotScope scope, uint number, ulong offset) {
            Scope = scope;
            Offset = offset;
            Number = number;
        }

        public IAddress CreateAddressWithOffset(ulong relativeOffset) {
            // Adds to the existing offset: an address with Offset 8 given 4 yields a new one with
            // Offset 12.
            return new IndirectNativePointerAddress( Scope, Number, Offset + relativeOffset);
        }

        /// <summary>
        /// Equal only when other is this type and scope, offset and number all match.
        /// </summary>
        public bool Equals([AllowNull] IAddress other) {
            if (other == null || !(other is IndirectNativePointerAddress)) {
                return false;
            }

            var addr = other as IndirectNativePointerAddress;

            if (Scope == addr.Scope && Offset == addr.Offset && Number == addr.Number) {
                return true;
            }

            return false;
        }
    }
}
