/*
 * Maps address routing error codes onto the monitor's own error codes. Each listed routing code
 * becomes the error code of the same name. Any routing code not listed falls back to UnknownSymbol
 * rather than throwing.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Monitor.ErrorCodes;


namespace AX.Welrator.Monitor.TIS;

/// <summary>
/// Translates address routing failures into the tool's own error codes.
/// </summary>
internal static class AddressConversion
{
    public static ErrorCode ConvertErrorCode(this AddressRoutingErrorCode errorCode)
    {
        return errorCode switch
        {
            AddressRoutingErrorCode.DimensionCountOfArrayDoesNotMatch => ErrorCode.DimensionCountOfArrayDoesNotMatch,
            AddressRoutingErrorCode.ElementOfArrayIsOutOfBoundary => ErrorCode.ElementOfArrayIsOutOfBoundary,
            AddressRoutingErrorCode.UnsupportedType => ErrorCode.UnsupportedType,
            AddressRoutingErrorCode.UnknownSymbol => ErrorCode.UnknownSymbol,

            _ => ErrorCode.UnknownSymbol
        };
    }
}
