/*
 * Describes one object to be created: its name, RID, class RID and parent, plus attribute values,
 * child mappings and links. Callers fill it through the typed setters, and MappingTreeToOms reads
 * Variables, Children and Links to build and wire the real object. Subclasses can opt out of
 * generation or add work in Generate, which runs right after the object exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AX.Welrator.OMS.Commons;

namespace AX.Welrator.Loader.MappingTreeOMS
{
    [DebuggerDisplay("{Name}  rid={RID,X} class={ClassRID,X} ")]
    public class ObjectMapping
    {
        /// <summary>
        /// Holds one value per attribute; setting an attribute again replaces its value.
        /// </summary>
        private Dictionary<AttributeIdMapping, MappingValues.MappingValue> _values = new Dictionary<AttributeIdMapping, MappingValues.MappingValue>();
        private List<ObjectMapping> _Children = new List<ObjectMapping>();
        private List<MappingValues.ObjectLink> _ObjectLinks = new List<MappingValues.ObjectLink>();

        public MappingParent Parent { get; }
        

        public string Name { get; }

        /// <summary>
        /// Zero is a valid input; MappingTreeToOms replaces it with a generated RID when it creates
        /// the object.
        /// </summary>
        public uint RID { get; internal set; }

        public uint ClassRID { get; }


        /// <summary>
        /// Consulted only for top-level mappings; child mappings are always created.
        /// </summary>
        public virtual bool ShouldBeGenerated => true;

        public ObjectMapping(string name, uint rid, uint classRid, MappingParent parent)
        {

            // An empty name also throws ArgumentNullException, not only null.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));
            if (parent == null)
                throw new ArgumentNullException(nameof(parent));
            
            this.Name = name;
            this.RID = rid;
            this.ClassRID = classRid;
            this.Parent = parent;
        }
        
        /// <summary>
        /// Shorthand that wraps the runtime id in a MappingParentRid.
        /// </summary>
        public ObjectMapping(string name, uint rid, uint classRid, RuntimeId parentRid) : this(name,rid,classRid, new MappingParentRid(parentRid))
        {
            
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, MappingValues.MappingValue value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            
            // Name is reserved: Variables always yields it from the Name property, so a stored
            // copy would write it twice.
            if (attributeIdMapping == AttributeId.Name)
                throw new ArgumentOutOfRangeException(nameof(attributeIdMapping));
            
            _values[attributeIdMapping] = value;
        }
        
        public void SetRidVariable(AttributeIdMapping attributeIdMapping, uint rid)
        {
            SetVariable(attributeIdMapping, new MappingValues.MappingValueRid(rid));
        }

        public IEnumerable<(AttributeIdMapping, MappingValues.MappingValue)> Variables
        {
            get
            {
                // The name is always written first, followed by the stored values.
                yield return (AttributeId.Name, new MappingValues.MappingValueString(Name));
                foreach (var kvp in _values)
                {
                    yield return (kvp.Key, kvp.Value);
                }
            }
        }

        public void AddLink(MappingValues.ObjectLink link)
        {
            if (link == null)
                throw new ArgumentNullException(nameof(link));
            
            _ObjectLinks.Add(link);
        }
        
        /// <summary>
        /// Exposed as IEnumerable so callers can't change the list; each child is created under
        /// this mapping's object.
        /// </summary>
        public IEnumerable<ObjectMapping> Children
        {
            get { return _Children; }
        }
        
        /// <summary>
        /// Links are applied in the second pass, after the whole tree has been created.
        /// </summary>
        public IEnumerable<MappingValues.ObjectLink> Links
        {
            get { return _ObjectLinks; }
        }
        
        /// <summary>
        /// Hook called with the new OMS object before its children and attributes are created; it
        /// does nothing here.
        /// </summary>
        public virtual void Generate(Siemens.Automation.OMSPlus.Managed.Object omsObject)
        {
            
        }


        /// <summary>
        /// Each typed setter wraps its argument in the matching MappingValue and goes through
        /// SetVariable, so the Name and null checks still apply.
        /// </summary>
        public void SetVariableBitSet8(AttributeIdMapping attributeIdMapping, byte value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueBitSet8(value));
        }

        public void SetVariableBlob(AttributeIdMapping attributeIdMapping, byte[] value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueBlob(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, bool value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueBool(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, byte value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueUInt8(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, int value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueInt32(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, string value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueString(value));
        }

        /// <summary>
        /// Takes the raw nanosecond count as a long, both here and for the time stamp setter below.
        /// </summary>
        public void SetVariableTimeSpanNano(AttributeIdMapping attributeIdMapping, long value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueTimeSpanNano(value));
        }
        
        public void SetVariableTimeStampNano(AttributeIdMapping attributeIdMapping, long value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueTimeStampNano(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, ushort value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueUInt16(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, uint value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueUInt32(value));
        }

        public void SetVariable(AttributeIdMapping attributeIdMapping, ulong value)
        {
            this.SetVariable(attributeIdMapping, new MappingValues.MappingValueUInt64(value));
        }

    }
}
