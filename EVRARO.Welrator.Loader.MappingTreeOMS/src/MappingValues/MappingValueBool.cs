/*
 * Wraps a boolean and converts it on request into a new OMS Value holding that boolean.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("blob: '{Value}'")]
  public class MappingValueBool : MappingValue
  {
    public bool Value { get; }

    public MappingValueBool(bool value)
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
