using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Addresses {
	/// <summary>
	/// An item in the address resolution tree extracted from the Symbol table
	/// </summary>
	internal interface IAddressRouting {
		/// <summary>
		/// Checks if this address routing entry points to a concrete address
		/// if true: one of the GetAddress[X]Variable methods can be used to get a concrete exchange address
		/// </summary>
		bool Valid { get; }

		/// <summary>
		/// Acesses the HW-Addresses for this object
		/// only the last element in the symbol path contains a valid address
		/// </summary>
		IEnumerable<AddressBase> Adresses { get; }

		bool ContainsWildcardSet { get; }

		/// <summary>
		/// The default implementation throws; implementers that expose type information must
		/// override it.
		/// </summary>
		ITypeInfo TypeInfo => throw new NotSupportedException();
	}
}
