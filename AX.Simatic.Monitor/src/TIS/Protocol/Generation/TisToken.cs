/*
 * Byte codes for the tokens written into serialized TIS requests. The byte base type holds every
 * value in a single byte.
 */
namespace AX.Welrator.Monitor.TIS.Protocol.Generation
{
  /// <summary>
  /// The serialized tokens in TIS requests.
  /// </summary>
  internal enum TisToken : byte
  {
    /// <summary>
    /// Values 0x001 to 0x00D run consecutively, and 0x00E and 0x00F are unassigned.
    /// </summary>
    TriggerExpression = 0x001,
    TimeTrigger = 0x002,
    CodeAddressTrigger = 0x003,
    DataAddress = 0x004,
    Operand = 0x005,
    Value = 0x006,
    MonitorBegin = 0x007,
    MonitorEnd = 0x008,
    ModifyBegin = 0x009,
    ModifyEnd = 0x00A,
    Signature = 0x00B,
    ForceExecution = 0x00C,
    BroadcastConfiguration = 0x00D,
    /// <summary>
    /// From here to TriFlags the values mostly step by four, except WithPerformance at 0x016.
    /// </summary>
    TriggerBuffer = 0x010,
    Enable = 0x014,
    WithPerformance = 0x016,
    Flush = 0x018,
    ProfinetTimestamps = 0x01C,
    DataAddressTrigger = 0x020,
    Flags = 0x024,
    TriFlags = 0x028,
    /// <summary>
    /// TriggerEvent through EightFlags are consecutive, from 0x031 to 0x03D.
    /// </summary>
    TriggerEvent = 0x031,
    JobType = 0x032,
    JobFilter = 0x033,
    StackType = 0x034,
    ESID = 0x035,
    JobTypeSeqNr = 0x036,
    TimeStamp = 0x037,
    BlockPointerCopies = 0x038,
    TriggerType = 0x039,
    TraceName = 0x03A,
    TimeInterval = 0x03B,
    StartTime = 0x03C,
    EightFlags = 0x03D,
    /// <summary>
    /// From TisRequest on, the values step by four and skip 0x054, 0x058, 0x0B8, 0x0BC and 0x0CC.
    /// The largest value, 0x0F0, still fits in a byte.
    /// </summary>
    TisRequest = 0x040,
    StackLength = 0x044,
    StackOffset = 0x048,
    StackCount = 0x04C,
    PollTime = 0x050,
    BlockNumber = 0x05C,
    Instruction = 0x060,
    AsEventTrigger = 0x064,
    MC7plus = 0x068,
    RepeatCount = 0x06C,
    FrameBytes = 0x070,
    StackBuffer = 0x074,
    NumberOfSamples = 0x078,
    LargeBufferSize = 0x07C,
    MonitorAddress = 0x080,
    ValidityOffset = 0x084,
    ValidCountOffset = 0x088,
    ModifyAddress = 0x08C,
    WatchPoint = 0x090,
    XRefTrigger = 0x094,
    RelativeStackOffset = 0x098,
    ModifyPoint = 0x09C,
    TraceValueOffset = 0x0A0,
    TraceValueSize = 0x0A4,
    TraceStartPerformanceCountOffset = 0x0A8,
    TraceStopPerformanceCountOffset = 0x0AC,
    TraceSamplePerformanceCountOffset = 0x0B0,
    TriggerGlobalBytes = 0x0B4,
    RelativeValueOffset = 0x0C0,
    RelativeValidityOffset = 0x0C4,
    RelativeValidCountOffset = 0x0C8,
    StackLevel = 0x0D0,
    OBContext = 0x0D4,
    CoreContext = 0x0D8,
    EventContext = 0x0DC,
    SampleReduction = 0x0E0,
    SampleDisplacement = 0x0E4,
    PostEndSamples = 0x0E8,
    Measurements = 0x0EC,
    SignatureIndex = 0x0F0
  }
}
