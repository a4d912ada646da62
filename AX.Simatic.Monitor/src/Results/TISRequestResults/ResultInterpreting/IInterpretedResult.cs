using System.Collections.Generic;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;

namespace AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting
{
  /// <summary>
  /// TResultType is invariant because Results is a mutable List; only the DTO type is covariant.
  /// </summary>
  public interface IInterpretedResult<TResultType, out TDtoType> : IDTOProvider<TDtoType>
  {
    /// <summary>
    /// Gets the interpreted / computed results.
    /// </summary>
    /// <value>
    /// The results.
    /// </value>
    List<TResultType> Results { get; }
  }
}
