/*
 * Wraps a 32-bit signed integer and converts it on request into a new OMS Value holding it.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("int32: '{Value}'")]
  public class MappingValueInt32 : MappingValue
  {
    public int Value { get; }

    public MappingValueInt32(int value)
    {
      Value = value;
    }

    public override Value GetOmsValue()
    {
      var value = new Value();
      value.SetValue(Value).Check();
      return value;
    }
  }
}
