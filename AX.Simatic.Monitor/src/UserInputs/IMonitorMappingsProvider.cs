using System.Collections.Generic;
using AX.Welrator.Monitor.PlcCommands;

namespace AX.Welrator.Monitor.UserInputs
{
  /// <summary>
  /// Builds the monitor/modify mapping from a list of user inputs.
  /// </summary>
  internal interface IMonitorMappingsProvider
  {
    /// <summary>
    /// Builds the monitor/modify mapping from a list of user inputs.
    /// </summary>
    /// <param name="userInput">The user input's got to be resolved as symbols to mappings.</param>
    /// <returns>Does not return null, may contain empty monitor XL group. Can contain errors though.</returns>
    MonitorMappings GetMapping(IList<string> userInput);
  }
}
