/*
 * Resolves a named member of a structured value. For each address the parent routing yields, it
 * takes a slice of the member's bit width at the member's fixed bit offset. The label becomes
 * "parent.member", or just the member name when the parent address has no label, and validity
 * follows the parent.
 */
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Addresses
{
    internal class QualifiedSubAddressRouting : TypedAddressRouting
    {
        public QualifiedSubAddressRouting(AddressRouting parentRouting, ITypeInfoElement typeInfo, string subname, uint localBitOffset) : base(typeInfo)
        {
            this.ParentRouting = parentRouting;
            this.Subname = subname;
            this.LocalBitOffset = localBitOffset;
        }

        public override bool Valid => ParentRouting.Valid;

        public override IEnumerable<AddressBase> Adresses
        {
            get
            {
                foreach (var baseAddr in ParentRouting.Adresses)
                {
                    yield return baseAddr.SubAddress(TypeInfo.BitWidth, LocalBitOffset,
                        baseAddr.UserAdressLocation == null ? Subname : $"{baseAddr.UserAdressLocation}.{Subname}");
                }
            }
        }

        protected AddressRouting ParentRouting { get; }

        public string Subname { get; }

        public uint LocalBitOffset { get; }
    }
}
