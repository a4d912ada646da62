using System.Collections.Generic;
using JetBrains.Annotations;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using AX.Welrator.Monitor.Results.TypeResults;

namespace AX.Welrator.Monitor.Results.ResultForUserInput
{
  /// <summary>
  /// Contains all results that a specific user input, like a monitor line or symbol, lead to multiple <see cref="TypeResults"/>, e.g. several subelement for arrays or structs.
  /// </summary>
  [PublicAPI]
  public interface IUserInputResult : IDTOProvider<UserSymbolInputResultDto>
  {
    /// <summary>
    /// Gets the manipulation identifier command the user entered to get this result.
    /// This has to be a valid symbol name in a PLC program.
    /// </summary>
    /// <value>
    /// The user input.
    /// </value>
    string UserInput { get; }

    /// <summary>
    /// Gets the top-level <see cref="TypeResults"/> for the <see cref="UserInput"/>. Top-level means it does not have a parent <see cref="TypeResult"/>.
    /// Different sub <see cref="TypeResults"/> are available via the top-level <see cref="TypeResult"/>.
    /// </summary>
    /// <value>
    /// The type results.
    /// </value>
    IReadOnlyCollection<ITypeResult> TypeResults { get; }
  }
}
