namespace AX.Welrator.Monitor.TIS.Jobs
{
  /// <summary>
  /// Outcome of installing a job on the PLC; only Allright means the job was accepted.
  /// </summary>
  internal enum JobInstallationResult
  {
    /// <summary>
    /// The installation job accepted and processed with success:
    /// the attribute XrefResult is set to NO_XREF_ERROR and a new element appears in the
    /// attribute Xref. The trigger state is reset to disabled and it has to be set to enabled to
    /// start data tracing.
    /// </summary>
    Allright,

    /// <summary>
    /// The required amount of memory for the data exceeds the configured PT window.
    /// </summary>
    InsufficientResources,

    /// <summary>
    /// The PLC encountered error indications in the Frame XRef_ID or the Frame Line No.
    /// e.g. XrefTrigger missing frame length, XrefTrigger frame length is zero. This indicates an error in Monitor
    /// </summary>
    OffsetsOutOfRange
  }
}
