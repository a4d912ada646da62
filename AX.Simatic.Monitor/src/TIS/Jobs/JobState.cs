namespace AX.Welrator.Monitor.TIS.Jobs
{
  /// <summary>
  /// The states of the TIS job subscription.
  /// </summary>
  internal enum JobState
  {
    /// <summary>
    /// The subscription is not installed on the PLC at the moment.
    /// </summary>
    NotInstalled,

    /// <summary>
    /// The subscription is disabled so the PLC is not monitoring or modifying.
    /// </summary>
    Disabled,

    /// <summary>
    /// The subscription is enabled so the PLC will be monitoring or modifying.
    /// </summary>
    Enabled,

    /// <summary>
    /// The subscription is removed on the PLC.
    /// </summary>
    Removed
  }
}
