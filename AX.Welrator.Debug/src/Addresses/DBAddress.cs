using System.Diagnostics;

namespace AX.Welrator.Debug.Addresses {
	/// <summary>
	/// PLC Datablock address
	/// </summary>
	[DebuggerDisplay("DB{BlockNumber}.{BitOffset}:{BitWidth}")]
	internal record DBAddress(string UserAddressLocation, ulong BitWidth, ulong BitOffset, uint BlockNumber)
		: AddressBase(UserAddressLocation, BitWidth, BitOffset);
}
