namespace AX.Welrator.Monitor.ValueInterpretation.StringToValue
{
  /// <summary>
  /// Converts a value given as string into its numeric representation.
  /// </summary>
  internal interface IStringToValueConverter
  {
    /// <summary>
    /// Returns a long, so any result has to fit in 64 bits signed.
    /// </summary>
    internal long StringToValue(string valueString);
  }
}
