using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Monitor.Results.TISRequestResults
{
    /// <summary>
    /// The part of a job result that belongs to one data address: its value bytes and its validity flag.
    /// </summary>
    internal class DataAddressRawResult
    {
        internal DataAddressRawResult(DataAddress dataAddress, ITISRequestResult requestResult)
        {
            var requestData = requestResult.RequestData;
            var raw = requestResult.RawResultData;
            Validity = (ValidityFlags)raw[requestData.GetOffset(ResultElementType.VALIDITY_FLAG, dataAddress)];
            var valueOffset = requestData.GetOffset(ResultElementType.VALUE, dataAddress);
            RawResultPart = raw[valueOffset..(valueOffset + RequestGenerator.ResultWidth(dataAddress))];
        }

        internal ValidityFlags Validity { get; }

        internal byte[] RawResultPart { get; }

        /// <summary>
        /// The PLC sends its values big-endian.
        /// </summary>
        internal IntegerEndianess IntegerEndianess => IntegerEndianess.Big;
    }
}
