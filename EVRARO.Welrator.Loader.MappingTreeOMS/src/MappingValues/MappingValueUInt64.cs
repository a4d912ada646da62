/*
 * Wraps an unsigned 64-bit integer and converts it on request into a new OMS Value holding it.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("uint64: '{Value}'")]
  public class MappingValueUInt64 : MappingValue
  {
    public ulong Value { get; }

    public MappingValueUInt64(ulong value)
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
