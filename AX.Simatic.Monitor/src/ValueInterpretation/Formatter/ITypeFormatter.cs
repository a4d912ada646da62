namespace AX.Welrator.Monitor.ValueInterpretation.Formatter
{
  /// <summary>
  /// Formats a value read from the PLC as a string.
  /// </summary>
  internal interface ITypeFormatter
  {
    /// <summary>
    /// The untyped overload takes object, so callers must pass the type the formatter expects.
    /// </summary>
    internal string FormatValue(object value);
  }

  /// <summary>
  /// Formats a typed value read from the PLC as a string.
  /// </summary>
  internal interface ITypeFormatter<TValueType>
  {
    internal string FormatValue(TValueType value);
  }
}
