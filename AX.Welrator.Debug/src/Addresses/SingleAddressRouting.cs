/*
 * Root routing that wraps exactly one known address and its type. It is always valid and is the
 * parent from which member and index routings descend.
 */
using AX.Welrator.Debug.DebugInfoProtocol;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Addresses
{
    internal class SingleAddressRouting : TypedAddressRouting
    {
        public SingleAddressRouting(ITypeInfoElement typeInfo, AddressBase address) : base(typeInfo)
        {
            Address = address;
        }

        public override bool Valid => true;

        public override IEnumerable<AddressBase> Adresses => new[] { this.Address };

        public AddressBase Address { get; }
    }
}
