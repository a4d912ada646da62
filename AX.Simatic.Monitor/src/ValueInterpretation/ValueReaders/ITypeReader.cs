using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Monitor.ValueInterpretation.ValueReaders
{
  /// <summary>
  /// Reads a value from raw PLC data.
  /// </summary>
  internal interface ITypeReader
  {
    /// <summary>
    /// The caller passes the PLC's integer byte order; the same bytes give different values under a
    /// different endianness.
    /// </summary>
    internal object ReadValue(byte[] rawData, IntegerEndianess integerEndianess);
  }

  /// <summary>
  /// Reads a typed value from raw PLC data.
  /// </summary>
  internal interface ITypeReader<TValueType>
  {
    internal TValueType ReadValue(byte[] rawData, IntegerEndianess integerEndianess);
  }
}
