/*
 * Base for values that turn themselves into an OMS Value.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using Siemens.Automation.OMSPlus.Managed;

  public abstract class MappingValue
  {
    public abstract Value GetOmsValue();
  }
}
