using System;
using System.Collections.Generic;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.Watch;
using AX.Welrator.Monitor.TIS.Jobs;

namespace AX.Welrator.Monitor.Debugging
{
  /// <summary>
  /// Owns one watch job and the add commands created under it; results reach the caller only
  /// through the handler passed in.
  /// </summary>
  internal class DebugSession : IDebugSession
  {
    private bool _isDisposed;

    /// <summary>
    /// Contains the method to be called when a result message from plc comes
    /// </summary>
    public Action<object, IInterpretedWatchResult> ResultHandler { get; }
    public IDebugInformation DebugInformation { get; }

    /// <summary>
    /// Contains the witch point command
    /// </summary>
    public IWatch Watch { get; }

    /// <summary>
    /// List of added watch addresses
    /// </summary>
    public IList<IWatchAddCommand> WatchAddCommands { get; }

    /// <summary>
    /// The oms session
    /// </summary>
    public IOmsSession OmsSession { get; }
    public bool IsActive { get; private set; }


    /// <summary>
    /// Initializes a new instance of the <see cref="DebugSession"/> class.
    /// </summary>
    /// <param name="omsSession">The oms session.</param>
    /// <param name="debugInformation">The debug information.</param>
    /// <param name="blockInfo">Information about the loaded blocks on the PLC.</param>
    /// <param name="resultHandler">The result handler.</param>
    /// <exception cref="System.ArgumentNullException">debugInformation
    /// or
    /// omsSession
    /// or
    /// resultHandler</exception>
    public DebugSession(IOmsSession omsSession, IDebugInformation debugInformation,
      OMSImplementation.PlcExplore.IPlcBlockInfos blockInfo,
      Action<object, IInterpretedWatchResult> resultHandler)
    {
      // The null checks run before Watch is built, so a missing argument throws before any job
      // object or event hookup exists.
      DebugInformation = debugInformation ?? throw new ArgumentNullException(nameof(debugInformation));
      OmsSession = omsSession ?? throw new ArgumentNullException(nameof(omsSession));
      ResultHandler = resultHandler ?? throw new ArgumentNullException(nameof(resultHandler));


      Watch = new Watch(OmsSession, blockInfo, debugInformation);
      // OnResult is subscribed here and removed in Dispose; without the removal the watch would
      // keep calling a disposed session's handler.
      Watch.NewWatchResults += OnResult;

      WatchAddCommands = new List<IWatchAddCommand>();

      // A session counts as active from construction until Dispose, not from when a job is
      // installed.
      IsActive = true;
    }

    private void OnResult(object sender, IInterpretedWatchResult e)
    {
      ResultHandler(sender, e);
    }

    public void Dispose()
    {
      // This unsubscribe sits outside the disposed guard, so calling Dispose twice runs it twice;
      // removing a handler that is no longer attached does nothing.
      Watch.NewWatchResults -= OnResult;

      Dispose(true);
    }

    protected void Dispose(bool disposing)
    {
      if (_isDisposed)
      {
        return;
      }

      if (disposing)
      {
        // Each add command is disposed before the list is cleared, so the list must not be changed
        // while this loop runs.
        foreach (var watchAddCommand in WatchAddCommands)
        {
          watchAddCommand.Dispose();
        }

        WatchAddCommands.Clear();
      }

      // IsActive is cleared even when disposing is false, so the flag always ends up false after
      // any Dispose call.
      IsActive = false;
      _isDisposed = true;
    }
  }
}
