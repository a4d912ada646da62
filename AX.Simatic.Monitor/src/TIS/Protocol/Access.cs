using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
  /// <summary>
  /// Flags that define the type of access requested by TIS. This is separate from any TIA security, etc. implemented in the plc controls.
  /// </summary>
  [Flags]
  public enum Access
  {
    /// <summary>
    /// Indicates local access by default. 
    /// Only local elements access is supported by tracing both in regular breakpoints mode and watch points.
    /// For instance, a local access to DB provides access to the local elements of DB only, not to the instance DB or shared instance DB.
    /// </summary>
    Local = 0x0,

    /// <summary>
    /// Access request for the whole block if used together with <see cref="DataAddress.StartBit" /> and <see cref="DataAddress.BitLength"/>
    /// </summary>
    Block = 0x1,

    /// <summary>
    /// Used as a flag that access is partial and granted. Do not apply in the <see cref="ValidityFlags" /> array
    /// </summary>
    Granted = 0x2,

    /// <summary>
    /// Not used by Monitor
    /// </summary>
    TypeSafe = 0x4,
  }
}
