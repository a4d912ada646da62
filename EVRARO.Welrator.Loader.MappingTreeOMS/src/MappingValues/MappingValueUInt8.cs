/*
 * Wraps a byte and converts it on request into an OMS Value holding it as a plain unsigned
 * integer.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("byte: '{Value}'")]
  public class MappingValueUInt8 : MappingValue
  {
    public byte Value { get; }

    public MappingValueUInt8(byte value)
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
