using System.Diagnostics;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.Addresses {
	/// <summary>
	/// PLC IO Area address
	/// </summary>
	[DebuggerDisplay("{Area}.{BitOffset}:{BitWidth}")]
	internal record AreaAddress(string UserAddressLocation, ulong BitWidth, ulong BitOffset, DataArea Area)
		: AddressBase(UserAddressLocation, BitWidth, BitOffset);
}
