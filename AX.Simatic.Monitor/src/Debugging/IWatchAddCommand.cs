using System;
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.Debugging
{
  /// <summary>
  /// JobId is settable so it can be filled in after the watch job is installed.
  /// </summary>
  internal interface IWatchAddCommand : IDisposable
  {
    /// <summary>
    /// The id of the WatchPoint that was created when calling <see cref="PlcCommands.IWatch.InstallJobOnPlc"/>.
    /// Also the key if this watchPointAddCommand in <see cref="IDebugSession.WatchAddCommands"/>
    /// </summary>
    Guid JobId { get; set; }

    /// <summary>
    /// Location and VariableNames describe what this command added to the watch point.
    /// </summary>
    DebugLocation Location { get; }
    string[] VariableNames { get; }

    void Uninstall();
  }
}
