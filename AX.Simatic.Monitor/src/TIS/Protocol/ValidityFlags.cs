namespace AX.Welrator.Monitor.TIS.Protocol
{
  /// <summary>
  /// Defines the validity of a <see cref="DataAddress" />
  /// </summary>
  public enum ValidityFlags : byte
  {
    /// <summary>
    /// 0b0000: Is invalid
    /// </summary>
    Invalid = 0,

    /// <summary>
    /// 0b0001: The signature of the variable was wrong
    /// </summary>
    Signature = 1,

    /// <summary>
    /// 0b0010: The requested Access <see cref="TIS.Protocol.Access" /> is invalid
    /// </summary>
    Access = 2,

    /// <summary>
    /// 0b0011: The range is wrong
    /// </summary>
    Range = 3,

    /// <summary>
    /// 0b0100: No module is available with the <see cref="DataAddressNative.ModuleId" /> ID
    /// </summary>
    NoModule = 4,

    /// <summary>
    /// 0b0101: There was a timeout while monitoring
    /// </summary>
    Timeout = 5,

    /// <summary>
    /// 0b0110: The <see cref="DataAddressArea.Area"/> can not be forced
    /// </summary>
    NotForcable = 6,

    /// <summary>
    /// 0b0111: The <see cref="DataAddressArea.Area"/> is marked as readonly
    /// </summary>
    ReadOnly = 7, 
    
    /// <summary>
    /// 0b1000: The requested access <see cref="TIS.Protocol.Access" /> is partial
    /// </summary>
    Partial = 8,

    /// <summary>
    /// 0b1011: Indicates the value was replaced through an internal replaced condition
    /// </summary>
    Value = 11,

    /// <summary>
    /// 0b1100: Indicates the value was replaced
    /// </summary>
    Replaced = 12,

    /// <summary>
    /// 0b1101: Indicates the value was replaced partially
    /// </summary>
    ReplacedP = 13,

    /// <summary>
    /// 0b1111: The value is valid
    /// </summary>
    Valid = 15
  };
}
