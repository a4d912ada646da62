/*
 * Wraps a string and converts it on request into a new OMS Value holding that string.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("string: '{Value}'")]
  public class MappingValueString : MappingValue
  {
    public string Value { get; }

    public MappingValueString(string value)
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
