/*
 * Wraps an unsigned 16-bit integer and converts it on request into a new OMS Value holding it.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("uint16: '{Value}'")]
  public class MappingValueUInt16 : MappingValue
  {
    public ushort Value { get; }

    public MappingValueUInt16(ushort value)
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
