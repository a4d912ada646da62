/*
 * Identifies a native slot by scope, kind and number, all fixed at construction. Unlike the direct
 * addresses it offers no offset arithmetic. Equals accepts only another NativeSlotAddress that
 * matches in all three.
 */
using System.Diagnostics.CodeAnalysis;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native
{
    internal class NativeSlotAddress : INativeSlot
    {
        public SlotScope Scope { get; }
        public SlotKind Kind { get; }
        public uint Number { get; }

        /// <summary>
        /// The constructor takes number before kind, unlike the property order.
        /// </summary>
        internal NativeSlotAddress(SlotScope scope, uint number, SlotKind kind)
        {
            this.Scope = scope;
            this.Kind = kind;
            this.Number = number;
        }

        public bool Equals([AllowNull] IAddress other)
        {
            if (other is null || other is not NativeSlotAddress otherAddress)
            {
                return false;
            }
            if (this.Scope == otherAddress.Scope &&
                this.Kind == otherAddress.Kind &&
                this.Number == otherAddress.Number)
            {
                return true;
            }
            return false;
        }
    }
}
