using System;

namespace AX.Welrator.Debug.Addresses {
	/// <summary>
	/// A single Position in memory, that can be used as destination for READ, WRITE Operations
	/// </summary>
	internal abstract record AddressBase(string UserAdressLocation, ulong BitWidth, ulong BitOffset) {
		/// <summary>
		/// Narrows this address to a bit range inside it; localBitOffset is relative to this
		/// address's own BitOffset.
		/// </summary>
		internal AddressBase SubAddress(ulong localBitWidth, ulong localBitOffset, string userAddressLocation) {
			if (localBitWidth > BitWidth) {
				throw new ArgumentOutOfRangeException(nameof(localBitWidth));
			}
			// Both checks keep the sub-range within the parent, e.g. width 8 allows offset 4 with
			// width 4 but rejects offset 5 with width 4.
			if (localBitOffset + localBitWidth > BitWidth) {
				throw new ArgumentOutOfRangeException(nameof(localBitOffset));
			}
			// The record copy keeps derived fields such as block number, area or slot, so the
			// sub-address stays in the same memory region.
			return this with {
				UserAdressLocation = userAddressLocation,
				BitWidth = localBitWidth,
				BitOffset = BitOffset + localBitOffset,
			};
		}
	}
}
