/*
 * Wraps an attribute identifier from either the AttributeId or the HardwareAttributeIds enum as a
 * plain UInt32, so both kinds of id can be used as one key type. The implicit conversions let
 * either enum be passed wherever an AttributeIdMapping is expected. Equals, the == and !=
 * operators and the hash code all rest on that number alone, so an AttributeId and a
 * HardwareAttributeIds with the same numeric value compare equal.
 */
using System;
using System.Diagnostics;

namespace AX.Welrator.OMS.Commons
{
    /// <summary>
    /// The debugger shows the number next to the name from AttributeIdToName.GetVariableName, cast
    /// back to AttributeId, so hardware ids are looked up in the same name table.
    /// </summary>
    [DebuggerDisplay("AttributeId: {" + nameof(AttributeId) + "}|{" + nameof(AttributeIdToName) + "." + nameof(AttributeIdToName.GetVariableName) + "((" + nameof(AttributeId) + ")" + nameof(AttributeId) + ")}" )]
    public struct AttributeIdMapping : IEquatable<AttributeIdMapping>
    {
        public UInt32 AttributeId { get; }

        public AttributeIdMapping(AttributeId attributeId)
        {
            AttributeId = (UInt32) attributeId;
        }

        public AttributeIdMapping(HardwareAttributeIds attributeId)
        {
            AttributeId = (UInt32)attributeId;
        }

        public override int GetHashCode()
        {
            // The hash is the id reinterpreted as int, so equal ids always give equal hashes, as
            // Equals requires.
            return (int)AttributeId;
        }

        /// <inheritdoc />
        public bool Equals(AttributeIdMapping other)
        {
            return other.AttributeId == this.AttributeId;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is AttributeIdMapping temp)
                return Equals(temp);
            return false;
        }

        public static implicit operator AttributeIdMapping(AttributeId attributeId)
        {
            return new AttributeIdMapping(attributeId);
        }
        public static implicit operator AttributeIdMapping(HardwareAttributeIds attributeId)
        {
            return new AttributeIdMapping(attributeId);
        }

        public static bool operator ==(AttributeIdMapping left, AttributeIdMapping right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AttributeIdMapping left, AttributeIdMapping right)
        {
            return !left.Equals(right);
        }
    }
}
