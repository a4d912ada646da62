/*
 * Terminal routing that records why an access expression could not be resolved, as a readable
 * reason plus an error code. It is never valid and yields no addresses, and each child lookup on
 * it returns null rather than another error routing.
 */
using AX.Welrator.Debug.Input.AccessExpressions;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.Addresses
{
    internal class InvalidAddressRouting : AddressRouting
    {
        public AccessExpression Expression { get; }
        public string Reason { get; }

        public override bool Valid => false;

        public AddressRoutingErrorCode ErrorCode { get; }
        public override IEnumerable<AddressBase> Adresses => Enumerable.Empty<AddressBase>();

        public InvalidAddressRouting(AccessExpression expression, string reason, AddressRoutingErrorCode errorCode)
        {
            Reason = reason;
            Expression = expression;
            ErrorCode = errorCode;
        }

        public override AddressRouting? GetChildByName(AccessExpression expression, string name)
        {
            return null;
        }
        public override AddressRouting? GetChildByIndex(AccessExpression expression, IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            return null;
        }
    }
}
