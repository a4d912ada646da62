/*
 * Turns a list of mapping trees into one XML document for inspection. The list overload wraps each
 * root in an ObjectList element. The single-mapping overload writes an Object element with its id
 * fields, then one Variable per attribute, then its links, then its children by recursion.
 * Attribute values go through a switch on their runtime type that gives a Value element with
 * Datatype and Valuetype attributes. Links go through a second switch that only knows fixed-id
 * inversed links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AX.Welrator.OMS.Commons;

namespace AX.Welrator.Loader.MappingTreeOMS
{
    /// <summary>
    /// Renders a mapping tree as XML for inspection; output is ordered so equal trees give equal
    /// text.
    /// </summary>
    public class ObjectMappingXmlTreeVisualizer
    {
        /// <summary>
        /// Roots stay in the order given; only children further down are sorted.
        /// </summary>
        public XElement GenerateXmlTree(IEnumerable<ObjectMapping> mappings)
        {
            var element = new XElement("ObjectList");
            foreach (var objectMapping in mappings)
            {
                element.Add(GenerateXmlTree(objectMapping));
            }

            return element;
        }

        /// <summary>
        /// Writes one mapping and, recursively, all its descendants, so nesting depth in the XML
        /// matches the tree depth.
        /// </summary>
        public XElement GenerateXmlTree(ObjectMapping mapping)
        {
            var element = new XElement("Object");
            element.SetAttributeValue("Name", mapping.Name);
            // This shows the id as it is now: a mapping that started at zero shows 0 before
            // MappingTreeToOms.CreateOmsObjects runs and the temporary id afterwards, because that
            // conversion writes the drawn id back.
            element.Add(new XElement("RID", mapping.RID));
            element.Add(new XElement("ClassRID", mapping.ClassRID));

            // Variables are sorted by attribute id so the output does not depend on the order they
            // were set in.
            foreach (var variable in mapping.Variables.OrderBy(z => z.Item1.AttributeId))
            {
                // The Variables sequence always includes the name attribute, so every Object has
                // at least one Variable. After sorting, that name entry sits wherever its id
                // falls, not necessarily first.
                var variableElement = new XElement("Variable");
                var aid = variable.Item1.AttributeId;
                variableElement.Add(new XElement("AID", aid));
                variableElement.Add(GenerateXmlElement(variable.Item2));

                // The readable name is added beside the numeric id.
                variableElement.SetAttributeValue("Name", AttributeIdToName.GetVariableName((AttributeId)aid));

                element.Add(variableElement);
            }

            // Links keep insertion order and are not sorted. A link of any unsupported kind makes
            // the whole rendering throw.
            foreach (var link in mapping.Links)
            {
                element.Add(GenerateXmlElement(link));
            }

            // Children are sorted by name, then by id to break ties between equal names.
            foreach (var om in mapping.Children.OrderBy(z => z.Name).ThenBy(z => z.RID))
            {
                element.Add(GenerateXmlTree(om));
            }

            return element;
        }

        /// <summary>
        /// Maps one attribute value to a Value element; the Valuetype text is chosen by the case
        /// matching the value's runtime type.
        /// </summary>
        private XElement GenerateXmlElement(MappingValues.MappingValue value)
        {
            var element = new XElement("Value");

            // Always "Scalar"; no other datatype is written.
            string datatype = "Scalar";
            // Stays null unless the blob or string case sets it, so only those two value kinds get
            // a Length attribute.
            int? length = default(int?);
            string valueType;
            object content;

            switch (value)
            {
                case MappingValues.MappingValueBlob mappingValueBlob:
                    // Bytes become uppercase hex, two digits each, e.g. {0x0A, 0xFF} gives "0AFF";
                    // Length holds the byte count.
                    content = String.Concat(mappingValueBlob.Value.Select(z => $"{z:X2}"));
                    valueType = "OMS_BLOB";
                    length = mappingValueBlob.Value.Length;
                    break;
                
                case MappingValues.MappingValueBool mappingValueBool:
                    content = mappingValueBool.Value;
                    valueType = "OMS_BOOL";
                    break;
                
                case MappingValues.MappingValueBitSet8 mappingValueBitSet8:
                    content = mappingValueBitSet8.Value;
                    valueType = "OMS_BITSET8";
                    break;
                
                case MappingValues.MappingValueUInt8 mappingValueUInt8:
                    content = mappingValueUInt8.Value;
                    valueType = "OMS_UINT8";

                    break;
                
                case MappingValues.MappingValueUInt16 mappingValueUInt16:
                    content = mappingValueUInt16.Value;
                    valueType = "OMS_UINT16";
                    break;
                
                case MappingValues.MappingValueInt32 mappingValueInt32:
                    content = mappingValueInt32.Value;
                    valueType = "OMS_INT32";
                    break;
                
                case MappingValues.MappingValueUInt32 mappingValueUInt32:
                    content = mappingValueUInt32.Value;
                    valueType = "OMS_UINT32";
                    break;
                
                case MappingValues.MappingValueUInt64 mappingValueUInt64:
                    content = mappingValueUInt64.Value;
                    valueType = "OMS_UINT64";
                    break;
                
                case MappingValues.MappingValueString mappingValueString:
                    content = mappingValueString.Value;
                    valueType = "OMS_STRING";
                    // Length counts UTF-16 characters, not bytes.
                    length = mappingValueString.Value.Length;
                    break;
                
                case MappingValues.MappingValueTimeSpanNano mappingValueTimeSpanNano:
                    content = mappingValueTimeSpanNano.Value;
                    valueType = "OMS_TIMESPAN";
                    break;
                
                case MappingValues.MappingValueTimeStampNano mappingValueTimeStampNano:
                    content = mappingValueTimeStampNano.Value;
                    valueType = "OMS_TIMESTAMP";
                    break;
                
                // The sparse array is the only case whose content is a nested element rather than
                // text, and it gets no Length.
                case MappingValues.MappingValueSparseArray mappingValueSparseArray:
                    var dictElement = new XElement("DICTIONARY");
                    content = dictElement;
                    
                    // A key of 7 gives the element name id_7; a name made only of digits would not
                    // be a valid XML element name.
                    foreach (var kvp in mappingValueSparseArray.DataToStore)
                    {
                        // Each sparse-array entry becomes an element named after its key, holding
                        // the data as base64.
                        dictElement.Add(new XElement(String.Format("id_{0}", kvp.Key),  Convert.ToBase64String(kvp.Value)));
                    }
                    
                    valueType = "OMS_SPARSEARRAY";


                    break;
                
                case MappingValues.MappingValueRid mappingValueRid:
                    content = mappingValueRid.Value;
                    valueType = "OMS_RID";
                    break;
                default:
                    // Value types not listed here cannot be rendered.
                    throw new NotImplementedException();
            }

            // A nested element is added as a child; any other content is written as element text.
            if (content is XElement xElement)
            {
                element.Add(xElement);
            }
            else
            {
                // XElement.SetValue writes a bool as "true" or "false" and numbers in invariant
                // form. Timestamps and timespans therefore appear as plain integer counts, not as
                // dates.
                element.SetValue(content);
            }
            
            // These attributes are set after the content, so they sit on the Value element itself
            // and not on the nested DICTIONARY element.
            element.SetAttributeValue("Datatype", datatype);
            element.SetAttributeValue("Valuetype", valueType);
            if(length != null)
                element.SetAttributeValue("Length", (int)length);
                
            return element;
        }

        /// <summary>
        /// Only the target id is written. The source of the link is the Object element the Link
        /// sits under.
        /// </summary>
        private XElement GenerateXmlElement(MappingValues.ObjectLink link)
        {
            var element = new XElement("Link");

            switch (link)
            {
                case MappingValues.ObjectLinkFixedRidInversed fixedRidInversed:
                    // The target id is written as a plain decimal number, the same way the RID
                    // elements are written.
                    element.Add(new XElement("TargetRID", fixedRidInversed.TargetRid));
                    break;
                default:
                    // Only fixed-id inversed links can be rendered.
                    throw new NotImplementedException();
            }

            return element;
        }
    }
}
