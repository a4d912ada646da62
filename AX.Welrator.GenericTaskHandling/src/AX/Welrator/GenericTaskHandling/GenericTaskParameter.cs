/*
 * One task parameter: the attribute ids it applies to, a value kind, an offset and a string value,
 * fixed at construction and unpackable by deconstruction.
 */
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.GenericTaskHandling
{
    public sealed class GenericTaskParameter
    {
        public IReadOnlyCollection<uint> AttributeIds { get; }
        public GenericTaskParameterValueKind ValueKind { get; }
        public uint ValueOffset { get; }
        public string Value { get; }

        public GenericTaskParameter(IEnumerable<uint> attributeIds, GenericTaskParameterValueKind valueKind, uint valueOffset, string value)
        {
            // The ids are copied into a new list, so the caller's sequence is read once here and
            // its later edits are not seen.
            AttributeIds = attributeIds.ToList();
            ValueKind = valueKind;
            ValueOffset = valueOffset;
            Value = value;
        }

        /// <summary>
        /// Enables positional unpacking such as var (ids, kind, offset, value) = parameter; it
        /// hands out the stored values.
        /// </summary>
        public void Deconstruct(
            out IReadOnlyCollection<uint> attributeIds,
            out GenericTaskParameterValueKind valueKind,
            out uint valueOffset,
            out string value)
        {
            attributeIds = AttributeIds;
            valueKind = ValueKind;
            valueOffset = ValueOffset;
            value = Value;
        }
    }
}
