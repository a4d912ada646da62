using System.Collections.Generic;
using JetBrains.Annotations;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;

namespace AX.Welrator.Monitor.Results.TypeResults
{
  /// <summary>
  /// Represents one element of type <see cref="TypeName"/> on the PLC with name <see cref="ElementName"/>.
  /// It may or may not have a <see cref="Value"/>.
  /// If <see cref="HasSubResults"/> is true, the same interface is provided for all the subelements e.g. for a struct.
  /// The for a monitor user input fetched <see cref="IUserInputResult"/> always has at least one structure to access these values.
  /// </summary>
  [PublicAPI]
  public interface ITypeResult: IDTOProvider<TypeResultDto>
  {
    /// <summary>
    /// Gets the name of the element/top-level symbol the <see cref="TypeResult"/> is associated with.
    /// This is not the variable name that may define different (nesting) tree hierarchies, not required e.g. for sub arrays, but the name as defined e.g. in a DB.
    /// </summary>
    /// <value>
    /// The name of the element/top-level symbol this <see cref="TypeResult"/> is associated with.
    /// </value>
    string ElementName { get; }

    /// <summary>
    /// Gets the native .NET value of this element. The type depends on the interpreting type.
    /// Use <see cref="FormattedValue"/> for a string representation of the <see cref="Value"/>.
    /// </summary>
    /// <value>
    /// The .NET value of this element.
    /// May be null if there is no value to display (e.g. a struct element).
    /// </value>
    object Value { get; }

    /// <summary>
    /// Gets the formatted string representation of the <see cref="Value"/>.
    /// </summary>
    /// <value>
    /// The string formatted value. The culture is invariant.
    /// May be null if there is no value to display (e.g. a struct element).
    /// </value>
    string FormattedValue { get; }

    /// <summary>
    /// Gets a value indicating whether this element has a value to display. True for basic type element, false for struct elements.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this element has a value to display; otherwise, <c>false</c> e.g. for a struct element.
    /// </value>
    bool HasValue { get; }

    /// <summary>
    /// Gets the sub results. For example a DB specified as PLC block as result has <see cref="IUserInputResult"/> with the DB <see cref="IUserInputResult.UserInput"/>
    /// and the Top-Level <see cref="IUserInputResult.TypeResults"/> where the first element has no <see cref="Value"/> but the struct with its sub-elements in the <see cref="SubResults"/>.
    /// The top element could also have a <see cref="Value"/> e.g. in the case of an array of elements.
    /// The sub-elements could also have more subelements.
    /// </summary>
    /// <value>
    /// The sub results.
    /// End elements and elements that do not contain sub-elements have a null value.
    /// </value>
    IReadOnlyCollection<ITypeResult> SubResults { get; }

    /// <summary>
    /// Determines whether this instance has sub results. See <see cref="SubResults"/> for more information.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance has sub results; otherwise, <c>false</c>. See <see cref="SubResults"/> for more information.
    /// </returns>
    bool HasSubResults { get; }

    /// <summary>
    /// Specifies whether no error occurred, or only if the PLC general read error code of 255 occurred. 
    /// Contains no additional read errors occurred on the PLC
    /// or a too short data was sent to PC compared with the expected amount. 
    /// </summary>
    bool HasError { get; }

    /// <summary>
    /// Specified if an error occurred during reading the results from PLC. 
    /// </summary>
    ErrorCode ErrorCode { get; }

    /// <summary>
    /// Gets the name of the type of this element.
    /// </summary>
    string TypeName { get; }
  }
}
