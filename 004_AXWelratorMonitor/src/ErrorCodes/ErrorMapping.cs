using System.Collections.Generic;
using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.ErrorCodes
{
    /// <summary>
    /// Translates controller validity flags into the error codes shown to users.
    /// </summary>
    internal static class ErrorMapping
    {
        private static readonly Dictionary<ValidityFlags, ErrorCode> validityToErrorCode =
            new Dictionary<ValidityFlags, ErrorCode>
            {
                [ValidityFlags.NoValue] = ErrorCode.NoValue,
                [ValidityFlags.AddressSignatureMismatch] = ErrorCode.AddressSignatureMismatch,
                [ValidityFlags.AddressBlockOrAreaNotExisting] = ErrorCode.AddressBlockOrAreaNotExisting,
                [ValidityFlags.AddressBlockOrAreaTooShort] = ErrorCode.AddressBlockOrAreaTooShort,
                [ValidityFlags.AddressOverlapsModuleBoundary] = ErrorCode.AddressOverlapsModuleBoundary,
                [ValidityFlags.AddressAccessTimeout] = ErrorCode.AddressAccessTimeout,
                [ValidityFlags.AddressOnlyPartiallyAccessible] = ErrorCode.AddressOnlyPartiallyAccessible,
                [ValidityFlags.ReplacedValue] = ErrorCode.ReplacedValue,
                [ValidityFlags.PartiallyReplacedValue] = ErrorCode.PartiallyReplacedValue,
            };

        internal static ErrorCode ValidityToErrorCode(ValidityFlags validity)
        {
            // Only single listed flags are mapped. Any other value, including a combination of
            // flags, throws KeyNotFoundException.
            return validityToErrorCode[validity];
        }
    }
}
