/*
 * Wraps a long and converts it on request into an OMS Value holding a Timespan built from that
 * number.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("long: '{Value}'")]
  public class MappingValueTimeSpanNano : MappingValue
  {
    public long Value { get; }

    public MappingValueTimeSpanNano(long value)
    {
      Value = value;
    }

    public override Value GetOmsValue()
    {
      var obj = new Value();
      var timeSpan = new Timespan(Value);
      obj.SetValue(timeSpan).Check();
      return obj;
    }
  }
}
