/*
 * Wraps a byte and converts it on request into an OMS Value that holds it as an eight-bit bitset,
 * not as a plain unsigned byte like MappingValueUInt8.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("byte: '{Value}'")]
  public class MappingValueBitSet8 : MappingValue
  {
    public byte Value { get; }

    public MappingValueBitSet8(byte value)
    {
      Value = value;
    }

    public override Value GetOmsValue()
    {
      var value = new Value();
      value.SetValue(new Bitset8(Value)).Check();
      return value;
    }
  }
}
