/*
 * Wraps an unsigned 32-bit integer and converts it on request into a new OMS Value holding it.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("uint32: '{Value}'")]
  public class MappingValueUInt32 : MappingValue
  {
    public uint Value { get; }

    public MappingValueUInt32(uint value)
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
