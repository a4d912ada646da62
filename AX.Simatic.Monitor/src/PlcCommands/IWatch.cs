using System;
using System.Collections.Generic;
using AX.Welrator.Monitor.Debugging;
using AX.Welrator.Monitor.Results.Watch;

namespace AX.Welrator.Monitor.PlcCommands
{
  /// <summary>
  /// Installs watch jobs on the PLC and raises NewWatchResults for each batch of interpreted hits.
  /// </summary>
  internal interface IWatch
  {
    /// <summary>
    /// Creates a TIS job on the PLC that monitors the given variable on the given location.
    /// It shows the information detailed in <see cref="IWatchPointResult"/> for each var.
    /// The job gets immediately installed.
    /// The job is disabled by default and needs to be enabled to work.
    /// Contains the result event handler <see cref="NewWatchResults"/>. The result contains a list of <see cref="IWatchPointResult"/>.
    /// At the moment maximum count of hits is 100.
    /// </summary>
    /// <param name="variableNamesToLocation">Variable names and the locations they are monitored at.</param>
    /// <returns>
    /// The job number/identifier/the key of the added job in <see cref="IDebugSession.WatchAddCommands"/>.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">variableNames</exception>
    /// <exception cref="UnableToInstallVariableException">The variable  + variableName +  can not be installed.</exception>
    /// <exception cref="UnableToSetVariableException"></exception>
    Guid InstallJobOnPlc(List<WatchPointDefinition> variableNamesToLocation);
    /// <summary>
    /// DebugSession subscribes to this event and forwards each result to its own handler.
    /// </summary>
    event EventHandler<IInterpretedWatchResult> NewWatchResults;

    /// <summary>
    /// Uninstalls the job on PLC.
    /// </summary>
    /// <param name="jobNumber">The job identifier (the same as the key on the IDebugSession).</param>
    void UninstallJobOnPlc(Guid jobNumber);
  }
}
