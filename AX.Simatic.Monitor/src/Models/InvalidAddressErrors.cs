/*
 * Lists the reasons an array element address is rejected; the same names also appear in
 * WatchTableErrorCode.
 */
namespace AX.Welrator.Monitor.Models
{
    public enum InvalidAddressErrors
    {
        ElementOfArrayIsOutOfBoundary,
        DimensionCountOfArrayDoesNotMatch,
        OnlyOneWildcardIsSupported
    }
}
