/*
 * Defines links applied to an OMS object; the inversed variant looks up the object with TargetRid
 * through the given object and adds a link from that object back to the given one.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  public abstract class ObjectLink
  {
    internal abstract void CreateLink(Object target);
  }

  public class ObjectLinkFixedRidInversed : ObjectLink
  {
    public ObjectLinkFixedRidInversed(uint targetRid)
    {
      TargetRid = targetRid;
    }

    public uint TargetRid { get; }

    internal override void CreateLink(Object target)
    {
      Object linkTarget = null;
      target.GetObjectFromID(TargetRid, ref linkTarget).Check();
      linkTarget.AddLink(target).Check();
    }
  }
}
