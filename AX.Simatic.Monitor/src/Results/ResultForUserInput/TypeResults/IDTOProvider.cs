namespace AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults
{
  /// <summary>
  /// Covariant, so a provider of a derived DTO can be used as a provider of its base type.
  /// </summary>
  public interface IDTOProvider<out TDTOType>
  {
    /// <summary>
    /// Gets the Dto that represents this object and can be serialized.
    /// </summary>
    TDTOType GetDTO();
  }
}
