using System.Diagnostics;

namespace AX.Welrator.Debug.Addresses {
	/// <summary>
	/// A native address pointing to an interna (temporary) TIA datastructure
	/// </summary>
	[DebuggerDisplay("RID.{Scope}.{SlotLocation}.{Number}.{BitOffset}:{BitWidth}")]
	internal record NativeAddress(string UserAddressLocation, ulong BitWidth, ulong BitOffset, NativeSlotLocation SlotLocation, NativeScope Scope, uint Number) :
		AddressBase(UserAddressLocation, BitWidth, BitOffset);
}
