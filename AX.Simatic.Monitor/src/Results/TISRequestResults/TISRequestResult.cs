using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.Results.TISRequestResults
{
    /// <summary>
    /// The raw result bytes of one job notification together with the request data that lays them out.
    /// </summary>
    internal abstract class TISRequestResult : ITISRequestResult
    {
        protected TISRequestResult(TISRequestData requestData, byte[] results)
        {
            RequestData = requestData;
            RawResultData = results;
        }

        public byte[] RawResultData { get; }

        public TISRequestData RequestData { get; }

        string ITISRequestResult.CheckAborted()
        {
            var abort = RawResultData[RequestData.GetOffset(ResultElementType.ABORT)];
            return abort == 0 ? null : $"The job was aborted by the PLC (code {abort}).";
        }
    }
}
