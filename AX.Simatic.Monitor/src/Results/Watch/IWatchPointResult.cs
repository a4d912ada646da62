using System.Collections.Generic;
using JetBrains.Annotations;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using AX.Welrator.Monitor.Results.TISRequestResults;
using AX.Welrator.Monitor.Results.TypeResults;
using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.Results.Watch
{
  /// <summary>
  /// <see cref="IWatchPointResult"/> Represents one hit of the <see cref="TisRequestMessageData.WatchRequestData"/> or <see cref="TisRequestMessageData.MonitorRequestData"/> and <see cref="DebugLocation"/> in the PLC program.
  /// </summary>
  [PublicAPI]
  public interface IWatchPointResult : IDTOProvider<WatchPointResultDto>
  {
    /// <summary>
    /// Gets the location where this watch point was hit.
    /// </summary>
    /// <value>
    /// The debug location.
    /// </value>
    DebugLocation DebugLocation { get; }

    /// <summary>
    /// Gets the age of the watch point, that indicates the time that has been passed between the badge up of the watch information and the actual watch information processing in OMS.
    /// </summary>
    /// <value>
    /// The age in milliseconds.
    /// </value>
    int Age { get; }

    /// <summary>
    /// Gets the results for each variable in this watch point hit
    /// </summary>
    /// <value>
    /// The watch variable results.
    /// </value>
    List<IUserInputResult> WatchVariableResults { get; }
  }
}
