using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.Results.TISRequestResults
{
  /// <summary>
  /// Pairs the raw bytes read from the PLC with the request data needed to interpret them.
  /// </summary>
  internal interface ITISRequestResult
  {
    /// <summary>
    /// Gets the raw result data as delivered by <see>OmsObject.ReadAttributeRaw</see>
    /// </summary>
    /// <value>
    /// The raw result data.
    /// </value>
    internal byte[] RawResultData { get; }

    /// <summary>
    /// Gets attributes of <see cref="PlcRequestData"/> on the PLC.
    /// Especially the job type, so that the byte information in <see cref="RawResultData"/> can be interpreted.
    /// </summary>
    /// <value>
    /// The request data.
    /// </value>
    internal TISRequestData RequestData { get; }

    /// <summary>
    /// Checks the passed result data for abortion as determined by <see cref="PlcAbortCondition"/>
    /// If aborted, a exception is thrown, otherwise null is returned.
    /// </summary>
    /// <returns>Null if not aborted, otherwise the abortion message.</returns>
    internal string CheckAborted();
  }
}
