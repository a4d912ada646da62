using System;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.Watch;

namespace AX.Welrator.Monitor.Debugging
{
  /// <summary>
  /// Disposing a session also disposes every command in WatchAddCommands.
  /// </summary>
  internal interface IDebugSession : IDisposable
  {
    /// <summary>
    /// Command to start a new watch point.
    /// </summary>
    IWatch Watch { get; }

    /// <summary>
    /// List of commands to add a new variable with its location to an active watch point.
    /// </summary>
    System.Collections.Generic.IList<Monitor.Debugging.IWatchAddCommand> WatchAddCommands { get; }

    IOmsSession OmsSession { get; }

    IDebugInformation DebugInformation { get; }

    /// <summary>
    /// False once the session has been disposed.
    /// </summary>
    bool IsActive { get; }
  }
}
