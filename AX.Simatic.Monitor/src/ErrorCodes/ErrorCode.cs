using AX.Welrator.Monitor.Results.TypeResults;
using JetBrains.Annotations;

namespace AX.Welrator.Monitor.ErrorCodes
{
  /// <summary>
  /// The different error code value that can be received in the <see cref="TypeResultDto"/> to display them through the <see cref="TypeResult"/>
  /// </summary>
  [PublicAPI]
  public enum ErrorCode
  {
    /// <summary>
    /// A referenced symbol could not be found in the symbol runtime
    /// </summary>
    UnknownSymbol = 0,

    /// <summary>
    /// An absolute address could not be parsed due to its wrong format
    /// </summary>
    AbsoluteAddressInvalid = 1,

    /// <summary>
    /// An absolute address was qualified with an invalid type name
    /// </summary>
    AbsoluteAddressTypeMismatch = 2,

    /// <summary>
    /// An absolute address was not qualified with a type name
    /// </summary>
    AbsoluteAddressMissingType = 3,

    /// <summary>
    /// An absolute address was qualified with an unknown type name
    /// </summary>
    AbsoluteAddressUnknownType = 4,

    /// <summary>
    /// A symbol's type is not supported for the used PLC variable storage (PVS)
    /// </summary>
    UnsupportedType = 5,

    /// <summary>
    /// An index is out of range for an array or string
    /// </summary>
    ElementOfArrayIsOutOfBoundary = 6,

    /// <summary>
    /// An number of array indices does not match the array dimensions number
    /// </summary>
    DimensionCountOfArrayDoesNotMatch = 7,

    /// <summary>
    /// An address or variable name contains more than one wildcards ('*')
    /// </summary>
    OnlyOneWildcardIsSupported = 8,

    /// <summary>
    /// The value is undefined for a locally replaced symbol
    /// </summary>
    NoValue = 9,

    /// <summary>
    /// A user-defined signature of block-local data does not match the signature of the PLC block
    /// </summary>
    AddressSignatureMismatch = 10,

    /// <summary>
    /// The PLC block or area of an address does not exist (e.g. DB is not in load memory)
    /// </summary>
    AddressBlockOrAreaNotExisting = 11,

    /// <summary>
    /// The block or area of an address is too short for the address' data type
    /// </summary>
    AddressBlockOrAreaTooShort = 12,

    /// <summary>
    /// The data of an address would overlap beyond the memory boundary of a module
    /// </summary>
    AddressOverlapsModuleBoundary = 13,

    /// <summary>
    /// The access of an address seems to run into a timeout condition
    /// </summary>
    AddressAccessTimeout = 14,

    /// <summary>
    /// Only part of the addressed data is available or accessible
    /// This may be the case e.g. for memory mapped I/O or "local access" to a DB that contains alphanumeric display input/output (ADIO/ADIB)
    /// </summary>
    AddressOnlyPartiallyAccessible = 15,

    /// <summary>
    /// A symbol was substituted by a user-defined value when creating the request ("replaced value condition")
    /// </summary>
    ReplacedValue = 16,

    /// <summary>
    /// Part of a symbol (e.g. a vector element) was substituted by a user-defined value when creating the request ("vector partially replaced")
    /// </summary>
    PartiallyReplacedValue = 17
  }
}
