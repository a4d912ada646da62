/*
 * Wraps a long and converts it on request into an OMS Value holding a Timestamp built from that
 * number.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("long: '{Value}'")]
  public class MappingValueTimeStampNano : MappingValue
  {
    public long Value { get; }

    public MappingValueTimeStampNano(long value)
    {
      Value = value;
    }

    public override Value GetOmsValue()
    {
      var obj = new Value();
      var stamp = new Timestamp(Value);
      obj.SetValue(stamp).Check();
      return obj;
    }
  }
}
