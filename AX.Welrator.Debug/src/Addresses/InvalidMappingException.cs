/*
 * Carries a routing failure as a reason text and an AddressRoutingErrorCode; the routing classes
 * throw it for unsupported paths, types and addresses.
 */
using System;

namespace AX.Welrator.Debug.Addresses {
    class InvalidMappingException : Exception {
        public string Reason { get; }

        public AddressRoutingErrorCode ErrorCode { get; }

        public InvalidMappingException(string reason, AddressRoutingErrorCode errorCode) {
            Reason = reason;
            ErrorCode = errorCode;
        }
    }
}
