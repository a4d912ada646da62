/*
 * Wraps a uint and converts it on request into an OMS Value holding it as a Rid object, not as a
 * plain integer like MappingValueUInt32.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;
  using ManagedRid = Siemens.Automation.OMSPlus.Managed.Rid;

  public class MappingValueRid : MappingValue
  {
    public uint Value { get; }

    public MappingValueRid(uint value)
    {
      Value = value;
    }

    public override Value GetOmsValue()
    {
      var value = new Value();
      value.SetValue(new ManagedRid(Value)).Check();
      return value;
    }
  }
}
