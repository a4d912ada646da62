namespace AX.Welrator.Monitor.TIS.Protocol
{
  /// <summary>
  /// Width attribute of a variable in <see cref="DataAddress" />
  /// </summary>
  public enum ValueWidth : byte
  {
    /// <summary>
    /// named Bit to clarify Monitor is not dealing with > 1 bit here, but only with one bit
    /// </summary>
    Bit = 0,
    /// <summary>
    /// Members after Bit follow implicitly from 0, so inserting one would shift every later value.
    /// </summary>
    BYTE,
    WORD,
    DWORD,
    LWORD,
    REF,
    STRING,
    WSTRING,
  }
}
