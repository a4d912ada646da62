using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.Loader.MappingTreeOMS.MappingValues;
using AX.Welrator.OMS.Utils;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace AX.Welrator.Loader.Download.Mapping
{
    /// <summary>
    /// Links an object to the object created for another mapping of the same tree; links are made
    /// after all objects exist, so the target's (temporary) RID is known by then.
    /// </summary>
    internal sealed class ObjectLinkToMapping : ObjectLink
    {
        private readonly ObjectMapping m_Target;

        public ObjectLinkToMapping(ObjectMapping target)
        {
            m_Target = target;
        }

        internal override void CreateLink(Object source)
        {
            Object target = null;
            source.GetObjectFromID(m_Target.RID, ref target).Check();
            source.AddLink(target).Check();
        }
    }
}
