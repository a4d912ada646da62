namespace AX.Welrator.Monitor.Results
{
  /// <summary>
  /// Interface that is used when downloading monitoring features like watchpoint.
  /// This interface specifies a callback method to register so that the OMS object in the download method can trigger a callback method in us.
  /// The implementing class is then called back and can handle the results of the plc.
  /// </summary>
  public interface IResultHandler<in TResultType>
    where TResultType : class
  {
    /// <summary>
    /// Called with each new result; the contravariant parameter lets a handler for a base type
    /// receive derived results.
    /// </summary>
    void OnNewResult(object sender, TResultType result);

    /// <summary>
    /// Called when a wait is necessary for writing data to an output channel and it takes a while to complete.
    /// </summary>
    void WaitToWriteResults();
  }
}
