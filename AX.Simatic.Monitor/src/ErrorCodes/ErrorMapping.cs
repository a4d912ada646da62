/*
 * Translates one validity flag from the protocol layer into the monitor's error code through a
 * fixed lookup table of nine entries, one for each listed flag.
 */
using System.Collections.Generic;
using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.ErrorCodes
{
    internal static class ErrorMapping
    {
        private static readonly Dictionary<ValidityFlags, ErrorCode> validityToErrorCode =
            new Dictionary<ValidityFlags, ErrorCode>
            {
                [ValidityFlags.Invalid] = ErrorCode.NoValue,
                [ValidityFlags.Signature] = ErrorCode.AddressSignatureMismatch,
                [ValidityFlags.Access] = ErrorCode.AddressBlockOrAreaNotExisting,
                [ValidityFlags.Range] = ErrorCode.AddressBlockOrAreaTooShort,
                [ValidityFlags.NoModule] = ErrorCode.AddressOverlapsModuleBoundary,
                [ValidityFlags.Timeout] = ErrorCode.AddressAccessTimeout,
                [ValidityFlags.Partial] = ErrorCode.AddressOnlyPartiallyAccessible,
                [ValidityFlags.Replaced] = ErrorCode.ReplacedValue,
                [ValidityFlags.ReplacedP] = ErrorCode.PartiallyReplacedValue,
            };

        internal static ErrorCode ValidityToErrorCode(ValidityFlags validity)
        {
            // This is an indexer lookup, so any value without an entry in the table throws
            // KeyNotFoundException instead of returning a default code.
            return validityToErrorCode[validity];
        }
    }
}
