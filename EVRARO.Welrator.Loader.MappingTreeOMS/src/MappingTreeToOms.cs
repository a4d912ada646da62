/*
 * Turns ObjectMapping trees into OMS objects under a ProxyRoot in three ordered passes. The first
 * pass creates each top-level mapping that asks to be generated, then recurses through its
 * children. The second pass creates links, and the third writes each object's load memory size.
 * Every created object is recorded against its mapping, and parent objects looked up by runtime id
 * are cached; both stores belong to one instance made per CreateOmsObjects call.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.OMSPlus.Managed;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace AX.Welrator.Loader.MappingTreeOMS
{
    public class MappingTreeToOms
    {
        /// <summary>
        /// Objects of this class get no load memory size.
        /// </summary>
        private const uint NetObjectClassRid = 511;

        private readonly ProxyRoot m_ProxyRoot;
        private readonly Func<Rid> m_TempRidGenerator;
        
        /// <summary>
        /// Every object created in this run, children included, so the link and load memory passes
        /// reach all of them.
        /// </summary>
        private readonly Dictionary<ObjectMapping, Object> m_ObjectMap = new Dictionary<ObjectMapping, Object>();
        /// <summary>
        /// Parents already fetched from the proxy root, so sibling mappings fetch a shared parent
        /// only once.
        /// </summary>
        private readonly IDictionary<RuntimeId, Object> m_ObjectCache = new Dictionary<RuntimeId, Object>();

        private MappingTreeToOms(ProxyRoot proxyRoot, Func<Rid> tempRidGenerator)
        {
            m_ProxyRoot = proxyRoot;
            // Only the generator is checked for null, because mappings with RID 0 need it;
            // proxyRoot is not checked.
            m_TempRidGenerator = tempRidGenerator ?? throw new ArgumentNullException(nameof(tempRidGenerator));
        }

        /// <summary>
        /// Only runtime id parents are resolved. Any other MappingParent subclass throws
        /// NotImplementedException.
        /// </summary>
        private Object GetParent(ObjectMapping mapping)
        {
            if (mapping.Parent is MappingParentRid parentRid)
            {
                if (!m_ObjectCache.TryGetValue(parentRid.Rid, out var parent))
                {
                    m_ProxyRoot.GetObjectFromID((uint)parentRid.Rid, ref parent).Check();
                    m_ObjectCache.Add(parentRid.Rid, parent);
                }
                    
                return parent;
            }
            
            throw new NotImplementedException("Missing parent type");
        }

        private void CreateOmsObjectsInternal(IEnumerable<ObjectMapping> objectMappings)
        {

            // ShouldBeGenerated is checked only here, for top-level mappings. CreateChildren
            // creates children without checking it.
            foreach (var objectMapping in objectMappings)
            {
                if (objectMapping.ShouldBeGenerated)
                {
                    CreateObjectAndSet(objectMapping, GetParent(objectMapping));
                }
            }

            // Links are created only after every object exists, so a link can reach an object
            // created later in the first pass.
            foreach (var kvp in m_ObjectMap)
            {
                CreateLinks(kvp.Key, kvp.Value);
            }

            // Runs last, after attributes and links have been written.
            foreach (var omsObject in m_ObjectMap.Values)
            {
                CalculateLoadMemory(omsObject);
            }
        }


        public static void CreateOmsObjects(ProxyRoot proxyRoot, Func<Rid> tempRidGenerator, IEnumerable<ObjectMapping> objectMappings)
        {
            var mappingTreeToOms = new MappingTreeToOms(proxyRoot, tempRidGenerator);
            
            mappingTreeToOms.CreateOmsObjectsInternal(objectMappings);
        }

        /// <summary>
        /// Order: create the object, call the mapping's Generate hook, create the children, then
        /// write this object's attributes.
        /// </summary>
        private void CreateObjectAndSet(ObjectMapping mapping, Object parent)
        {
            var myObject = CreateOmsObject(parent, mapping);
            mapping.Generate(myObject);
            CreateChildren(mapping, myObject);
            SetAttributes(mapping, myObject);
        }

        private void CreateLinks(ObjectMapping mapping, Object myObject)
        {
            foreach (var link in mapping.Links)
            {
                link.CreateLink(myObject);
            }
        }

        private void CreateChildren(ObjectMapping mapping, Object myObject)
        {
            foreach (var childMapping in mapping.Children)
            {
                CreateObjectAndSet(childMapping, myObject);
            }
        }

        private void SetAttributes(ObjectMapping mapping, Object myObject)
        {
            foreach (var variableMapping in mapping.Variables)
            {
                var (attributeId, value) = variableMapping;
                SetValue(myObject, attributeId, value);
            }
        }


        private Object CreateOmsObject(Object parent, ObjectMapping mapping)
        {
            Object child = null;
            var objectPlacement = new ObjectPlacement()
                { NewPosition = PlacementHint.PLACEMENT_ATTACH };

            // RID 0 means "assign one": the generated id is written back into the mapping, so
            // later reads see it.
            if (mapping.RID == 0)
            {
                mapping.RID = m_TempRidGenerator().RID;
            }
            
            parent.CreateChildObject(new Rid(mapping.ClassRID), ref child, new Composition(),
                objectPlacement, new Rid(mapping.RID)).Check();
            
            // If the same mapping instance is created twice, this Add throws, since ObjectMapping
            // keeps reference equality.
            m_ObjectMap.Add(mapping, child);
            
            return child;
        }

        private void CalculateLoadMemory(Object myObject)
        {
            if (myObject.ClassObject.IsClass(NetObjectClassRid))
                return;
            
            uint loadMemorySize;
            // The size is computed in absolute storage format and skips target-only variables,
            // then stored as a UInt32.
            myObject.CalculateLoadMemorySize(out loadMemorySize, StorageFormat.STORAGE_ABSOLUTE,
                StorageWriteFlags.STORAGE_WRITE_SKIPTARGETONLYVARS).Check();
            SetValue(myObject, AttributeId.LoadMemorySize, new MappingValues.MappingValueUInt32(loadMemorySize));
        }

        private void SetValue(Object myObject, AttributeIdMapping aid, MappingValues.MappingValue value)
        {
            // The OMS value is disposed right after the write.
            using (var omsValue = value.GetOmsValue())
            {
                WriteValue(myObject, aid.AttributeId, omsValue);
            }
        }
        
        protected void WriteValue(Object omsObject, uint id, Value value)
        {
            // An id with zero in its top 16 bits is a plain attribute id. Otherwise it is split
            // into a two-level address, e.g. 0x00030005 becomes {3, 5}, and written as a subrange.
            if (((id >> 16) & 0xFFFF) == 0)
            {
                omsObject.SetSyncVariable(new Aid(id), value).Check();
            }
            else
            {
                WriteValue(omsObject, new uint[] { (id >> 16) & 0xFFFF, id & 0xFFFF }, value);
            }
        }
        
        protected void WriteValue(Object omsObject, uint[] addressList, Value value)
        {
            omsObject.SetVariableSubrange(addressList, value).Check();
        }

        
    }
}
