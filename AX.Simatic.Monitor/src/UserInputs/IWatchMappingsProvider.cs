using System.Collections.Generic;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.PlcCommands;

namespace AX.Welrator.Monitor.UserInputs
{
  /// <summary>
  /// Builds the monitor/modify mapping from a list of user inputs.
  /// </summary>
  internal interface IWatchMappingsProvider
  {
    /// <summary>
    /// The debug information that the watch point definitions are resolved against.
    /// </summary>
    IDebugInformation DebugInformation { get; }

    /// <summary>
    /// Builds the monitor/modify mapping from a list of user inputs.
    /// </summary>
    /// <param name="watchPointDefinitions">The user input as watch point definitions to be resolved as mapping.</param>
    /// <returns>Does not return null, may contain empty monitor XL group. Can contain errors though.</returns>
    WatchMappings GetMapping(List<WatchPointDefinition> watchPointDefinitions);
  }
}
