using System;
using System.Collections.Generic;
using System.Threading;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.Monitor.TIS.Jobs;
using AX.Welrator.Monitor.TIS.Protocol;
using JetBrains.Annotations;

namespace AX.Welrator.Monitor.PlcCommands
{
  /// <summary>
  /// Monitors the specified variable symbols. Monitoring means that the values of the specified symbols are created on the PLC and send back to PC.
  /// </summary>
  [PublicAPI]
  public interface IMonitor
  {
    /// <summary>
    /// The OMS session that is used for communication with the PLC.
    /// </summary>
    IOmsSession OmsSession { get; }

    /// <summary>
    /// Event handler called when a new monitor result is ready.
    /// </summary>
    event EventHandler<IInterpretedMonitorResult> NewMonitorResults;

    /// <summary>
    /// Creates a job on the plc that reads the lowest absolute address for the MIXED_ARRAYs and BIT ones. This is monitor once.
    /// The job gets immediately installed. It also enables the job too.
    /// However, sometimes direct monitoring can cause PVS to compute wrong address base, so exec number&amp;sequence number
    /// is used in such cases. When and what function in PVS computes wrongly is currently unknown. 
    /// Maybe this has something to do with first free memory.
    /// </summary>
    /// <param name="symbolInput">The symbols to be monitored.</param>
    /// <param name="triggerEvent">Defines when to trigger the sending of the job, like <see cref="TriggerEventType.Now"/> or <see cref="TriggerEventType.Control"/></param>
    /// <returns>Number of the job being processed/kept on the PLC. Can be used to remove a monitor job <see cref="UninstallJobOnPlc"/></returns>
    /// <exception cref="UnableToInstallVariableException">The variable ", variableName, " can not be installed.</exception>
    /// <exception cref="UnableToGrantEventsException">Monitor events could not be granted on the PLC. A session is already running.</exception>
    int InstallJobOnPlc(IList<string> symbolInput, TriggerEventType triggerEvent);

    /// <summary>
    /// Removes the specified monitor job on the plc. The symbol does not get monitored anymore.
    /// </summary>
    /// <param name="jobNumber">The job number.</param>
    void UninstallJobOnPlc(int jobNumber);
  }
}
