/*
 * Error codes for watch table input: unknown symbols, invalid or mistyped absolute addresses,
 * unsupported types, and the three array address errors also listed in InvalidAddressErrors.
 */
namespace AX.Welrator.Monitor.WatchTable
{
    public enum WatchTableErrorCode
    {
        UnknownSymbol,
        AbsoluteAddressInvalid,
        AbsoluteAddressTypeMismatch,
        AbsoluteAddressMissingType,
        AbsoluteAddressUnknownType,
        UnsupportedType,
        ElementOfArrayIsOutOfBoundary,
        DimensionCountOfArrayDoesNotMatch,
        OnlyOneWildcardIsSupported
    }
}
