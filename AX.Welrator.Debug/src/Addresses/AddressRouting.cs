using System;
using System.Collections.Generic;
using System.Diagnostics;
using AX.Welrator.Debug.DebugInfoProtocol;

namespace AX.Welrator.Debug.Addresses {

	/// <summary>
	/// An item in the address resolution tree extracted from the Symbol table
	/// </summary>
	[DebuggerDisplay("{DebugString}")]
	internal abstract class AddressRouting: IAddressRouting {

		/// <summary>
		/// Checks if this address routing entry points to a concrete address
		/// if true: one of the GetAddress[X]Variable methods can be used to get a concrete exchange address
		/// </summary>
		public abstract bool Valid { get; }

		/// <summary>
		/// Acesses the HW-Addresses for this object
		/// only the last element in the symbol path contains a valid address
		/// </summary>
		public abstract IEnumerable<AddressBase> Adresses { get; }

		public abstract AddressRouting GetChildByName(Input.AccessExpressions.AccessExpression expression, string name);
		public abstract AddressRouting GetChildByIndex(Input.AccessExpressions.AccessExpression expression, IReadOnlyList<Input.AccessExpressions.IndexedSymbolPathElementIndex> indices);
		public virtual bool ContainsWildcardSet => false;
		public virtual ITypeInfo TypeInfo => null;

		/// <summary>
		/// Reference-typed variables are rejected before any address lookup, so a reference never
		/// yields a SingleAddressRouting.
		/// </summary>
		protected AddressRouting GetAddressRoutingForVariable(string symbolPath, Input.AccessExpressions.AccessExpression expression, VariableElement variableElement) {
			if (variableElement.Type is RefTypeinfoElement) {
				return new InvalidAddressRouting(expression, "References not supported", AddressRoutingErrorCode.UnsupportedType);
			}
			var address = GetPrimaryVariableAddress(symbolPath, variableElement);
			// Null means the protocol address was invalid or of an unknown kind.
			if (address == null) {
				return new InvalidAddressRouting(expression, "Address not supported", AddressRoutingErrorCode.UnsupportedType);
			}
			return new SingleAddressRouting(variableElement.Type, address);
		}

		/// <summary>
		/// Gets the "primary" address of the variable variableElement that's always located in the AREA_PI
		/// Single address variable is used, as soon as we expect no more nested variables here
		/// </summary>
		/// <param name="currentUserSymbolName">The fully qualified user name of the symbol path (used as StatusVariable-Key)</param>
		/// <param name="variableElement">A symbol path item, representing a VariableElement</param>
		/// <returns></returns>
		private AddressBase GetPrimaryVariableAddress(string currentUserSymbolName, VariableElement variableElement) {
			// The width always comes from the variable's type, while the bit offset comes from the
			// protocol address.
			var protocolAddress = variableElement.Address;
			if (protocolAddress.Valid) {
				if (protocolAddress is ProtocolDBAddress dbAddress) {
					return new DBAddress(GenVarName(currentUserSymbolName, variableElement.Name), (ulong)variableElement.Type.BitWidth, dbAddress.BitOffset, dbAddress.BlockNumber);
				} else if (protocolAddress is ProtocolAreaAddress areaAddress) {
					return new AreaAddress(GenVarName(currentUserSymbolName, variableElement.Name), (ulong)variableElement.Type.BitWidth, areaAddress.BitOffset, areaAddress.Area);
				} else if (protocolAddress is ProtocolNativeAddress nativeAddress) {
					return new NativeAddress(GenVarName(currentUserSymbolName, variableElement.Name), (ulong)variableElement.Type.BitWidth, nativeAddress.BitOffset, nativeAddress.SlotLocation, nativeAddress.NativeScope, nativeAddress.Number);
				}
			}

			// Any protocol address kind other than DB, area or native ends up here, even if it is
			// valid.
			return null;
		}
		
		
		/// <summary>
		/// Generated the  name of the symbol path stored as key in the STATUSVARS
		/// </summary>
		private string GenVarName(string currentUserSymbolName, string name) => string.IsNullOrEmpty(currentUserSymbolName) ? name : currentUserSymbolName + "." + name;
	}
}
