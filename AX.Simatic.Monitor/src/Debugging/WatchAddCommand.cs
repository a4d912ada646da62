using System;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.PlcCommands;

namespace AX.Welrator.Monitor.Debugging
{
  /// <summary>
  /// Remembers what was added to a watch and under which job, so the job is uninstalled when the command (or the
  /// <see cref="DebugSession"/> holding it) is disposed.
  /// </summary>
  internal class WatchAddCommand : IWatchAddCommand
  {
    private readonly IWatch _watch;

    internal WatchAddCommand(IWatch watch, DebugLocation location, string[] variableNames)
    {
      _watch = watch ?? throw new ArgumentNullException(nameof(watch));
      Location = location;
      VariableNames = variableNames;
    }

    public Guid JobId { get; set; }

    public DebugLocation Location { get; }

    public string[] VariableNames { get; }

    public void Uninstall()
    {
      _watch.UninstallJobOnPlc(JobId);
      JobId = Guid.Empty;
    }

    public void Dispose()
    {
      Uninstall();
    }
  }
}
