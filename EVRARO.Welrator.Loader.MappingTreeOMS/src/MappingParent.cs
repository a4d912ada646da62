/*
 * Types that say where a mapping's object is placed; MappingParentRid names an existing parent
 * object by its runtime id.
 */
using AX.Welrator.OMS.Commons;

namespace AX.Welrator.Loader.MappingTreeOMS
{
    public abstract class MappingParent
    {
        protected MappingParent()
        {
        }
    }
    
    public class MappingParentRid : MappingParent
    {
        public MappingParentRid(RuntimeId rid)
        {
            Rid = rid;
        }
        
        public RuntimeId Rid { get; }
    }
}
