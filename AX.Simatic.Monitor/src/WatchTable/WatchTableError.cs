/*
 * Pairs a rejected watch table row with the error code that explains why the reader refused it.
 */
namespace AX.Welrator.Monitor.WatchTable
{
    public class WatchTableError
    {
        public WatchTableError(WatchTableAddressDto dto, WatchTableErrorCode errorCode)
        {
            Dto = dto;
            ErrorCode = errorCode;
        }

        public WatchTableAddressDto Dto { get; set; }

        public WatchTableErrorCode ErrorCode { get; set; }
    }
}
