using System.Threading;
using AX.Welrator.Monitor.TIS.Protocol;
using JetBrains.Annotations;

namespace AX.Welrator.Monitor.PlcCommands
{
  /// <summary>
  /// Command to modify a symbolic value on the PLC using TIS.
  /// </summary>
  /// <seealso cref="IMonitor" />
  [PublicAPI]
  public interface IModify
  {
    /// <summary>
    /// Forces the symbol value specified to be set on the corresponding location of the PLC.
    /// </summary>
    /// <param name="symbolName">Name of the symbol.</param>
    /// <param name="symbolValue">Value to be set for the location</param>
    /// <param name="triggerEvent">Defines when to trigger the sending of the job, like <see cref="TriggerEventType.Now"/> or <see cref="TriggerEventType.Control"/></param>
    void InstallJobOnPlc(string symbolName, string symbolValue, TriggerEventType triggerEvent);
  }
}
