namespace AX.Welrator.Monitor.TIS.Protocol
{
  /// <summary>
  /// Indicates the type corresponding to <see cref="ResultElement"/>
  /// </summary>
  public enum ResultElementType
  {
    /// <summary>
    /// Element not used in tracing, just padding
    /// </summary>
    WIDTH_PADDING,

    /// <summary>
    /// Use for a value of a variable up to DWord length
    /// </summary>
    VALUE,

    /// <summary>
    /// After a variable's <see cref="VALUE" /> an ASN.1 encoded <see cref="ValidityFlags"/> attribute is attached.
    /// The bytes can then be divided into bytes of lenght <see cref="ValidityFlags"/> size.
    /// </summary>
    VALIDITY_FLAG,

    /// <summary>
    /// Not used in tracing. Before a <see cref="VALIDITY_COUNT"/> a <see cref="VAL_COUNT_PADDING"/> can be configured.
    /// </summary>
    VAL_COUNT_PADDING,

    /// <summary>
    /// A <see cref="VALIDITY_COUNT"/>biggern than one after means a vector or string type and holds all flags for these types for the next <see cref="VALIDITY_COUNT"/> many variable values.
    /// </summary>
    VALIDITY_COUNT,

    /// <summary>
    /// Not used in tracing
    /// </summary>
    JOB_TYPE,

    /// <summary>
    /// Indicates the start element of the <see cref="ValueElement"/>
    /// </summary>
    ABORT,

    /// <summary>
    /// Not used in tracing
    /// </summary>
    NUMBER,

    /// <summary>
    /// Not used in watch point tracing
    /// </summary>
    SESSION,

    /// <summary>
    /// Not used in watch point tracing
    /// </summary>
    TIME,

    /// <summary>
    /// Not used in tracing
    /// </summary>
    PADDING,

    /// <summary>
    /// Not used in hit triggers like watch point tracing.
    /// </summary>
    SEQUENCE_NUMBER,

    /// <summary>
    /// Execution number of TPU
    /// </summary>
    EXECUTION_NUMBER,

    /// <summary>
    /// Not used in watch point tracing
    /// </summary>
    RLO_AND_EXECUTION_NUMBER,

    /// <summary>
    /// Only used in call stack request
    /// </summary>
    CALL_STACK,

    /// <summary>
    /// Contains already meaningful call stack data, used in response result size calculation for fixed call stack queryy elements
    /// </summary>
    STACK_ENTRY
  }
}
