/*
 * Defines the resolved type model built from the debug data: elementary, enum, string, array,
 * reference and composite types share a name and a bit size. Array element types, composite base
 * types, member types and referenced types have internal setters, so the type reader can create
 * every type first and fill in forward references afterwards. Composite types also give
 * case-insensitive member lookup, with the lookup table built lazily on first use.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.DebugInfo.Access
{
    [DebuggerDisplay("{Name,nq}   bitSize={BitSize}")]
    public abstract class DIType
    {
        protected DIType(string name, uint bitSize)
        {
            Name = name;
            BitSize = bitSize;
        }

        public string Name { get; }

        public uint BitSize { get; }

        /// <summary>
        /// Rounds up to whole bytes: 1 bit gives 1 byte and 17 bits give 3.
        /// </summary>
        public uint ByteSize => (BitSize + 7) / 8;

        public override string ToString()
        {
            return Name;
        }
    }

    public class DIElementaryType : DIType
    {
        public DIElementaryType(string name, uint bitSize)
            : base(name, bitSize)
        {
        }
    }

    public sealed class DIEnumType : DIElementaryType
    {
        public string EnumTypeName { get; }

        public Format.DIEnumType.Types.DIEnumValue[] EnumValues { get; }

        public DIEnumType(string enumTypeName, string baseType, uint bitSize, Format.DIEnumType.Types.DIEnumValue[] enumValues)
            : base(baseType ?? GetTypeName(bitSize), bitSize)
        {
            EnumTypeName = enumTypeName;
            EnumValues = enumValues;
        }

        private static string GetTypeName(uint bitSize)
        {
            // Only 8, 16, 32 and 64 bits map to unsigned names, so 16 gives "UINT"; any other size
            // throws while the enum is being constructed.
            switch (bitSize)
            {
                case 8u:
                    return "USINT";
                case 16u:
                    return "UINT";
                case 32u:
                    return "UDINT";
                case 64u:
                    return "ULINT";
            }

            throw new System.ArgumentOutOfRangeException(nameof(bitSize), bitSize, "unsupported bit size");
        }
    }

    public sealed class DIStringType : DIType
    {
        /// <summary>
        /// Capacity of the string in character units: the size in characters minus 2.
        /// </summary>
        public uint Capacity => BitSize / CharType.BitSize - 2u;

        public DIType CharType { get; }

        /// <summary>
        /// Decided only by the type name's first letter, ignoring case.
        /// </summary>
        public bool IsWString => Name.StartsWith("W", System.StringComparison.OrdinalIgnoreCase);

        public DIStringType(string name, uint bitSize, DIType charType)
            : base(name, bitSize)
        {
            CharType = charType;
        }
    }

    public readonly struct DIDimension
    {
        public int Lower { get; }

        public int Upper { get; }

        /// <summary>
        /// Bounds are inclusive, so -2..3 gives 6 elements.
        /// </summary>
        public uint ElementCount => (uint)(Upper - Lower + 1);

        public DIDimension(int lower, int upper)
        {
            Lower = lower;
            Upper = upper;
        }

        public override string ToString()
        {
            return $"{Lower}..{Upper}";
        }
    }

    public sealed class DIArrayType : DIType
    {
        /// <summary>
        /// May be null until the type reader resolves a forward reference.
        /// </summary>
        public DIType ElementType { get; internal set; }

        public IReadOnlyList<DIDimension> Dimensions { get; }

        public DIArrayType(string name, uint bitSize, DIType elementType, IEnumerable<DIDimension> dimensions)
            : base(name, bitSize)
        {
            ElementType = elementType;
            // The dimensions are copied into an array, so the sequence passed in is enumerated
            // only once.
            Dimensions = dimensions.ToArray();
        }
    }

    [DebuggerDisplay("{Name,nq} : {Type}  offset={RelativeBitOffset}")]
    public sealed class DICompositeMember
    {
        public string Name { get; }

        public DIType Type { get; internal set; }

        public uint RelativeBitOffset { get; }

        public DICompositeMember(string name, DIType type, uint relativeBitOffset)
        {
            Name = name;
            Type = type;
            RelativeBitOffset = relativeBitOffset;
        }
    }

    public sealed class DICompositeType : DIType
    {
        private Dictionary<string, DICompositeMember> m_Lookup;

        public string Scope { get; }
        public IReadOnlyList<DICompositeMember> Members { get; }

        public DICompositeType BaseType { get; internal set; }

        public DICompositeType(string name, string scope, uint bitSize, IEnumerable<DICompositeMember> members, DICompositeType baseType = null)
            : base(name, bitSize)
        {
            // Members are copied into a new list, so later changes to the source sequence do not
            // affect this type.
            Members = members.ToList();
            Scope = scope;
            BaseType = baseType;
        }

        /// <summary>
        /// Find the member for the given <paramref name="memberName"/>, and return that.
        /// Returns null otherwise.
        /// </summary>
        public DICompositeMember TryLookupMember(string memberName)
        {
            // The table is built once from Members on first call and reused afterwards.
            if (m_Lookup == null)
            {
                // Member names that differ only in case collide here and make Add throw
                // ArgumentException.
                m_Lookup = new Dictionary<string, DICompositeMember>(Members.Count, System.StringComparer.OrdinalIgnoreCase);
                foreach (var m in Members)
                {
                    m_Lookup.Add(m.Name, m);
                }
            }
            m_Lookup.TryGetValue(memberName, out var member);
            return member;
        }
    }

    public sealed class DIRefType : DIType
    {
        /// <summary>
        /// Every reference type reports 32 bits, whatever the size of the type it points to.
        /// </summary>
        private const uint RefTypeBitSize = 32;

        public DIType ReferencedType { get; internal set; }

        public DIRefType(string name, DIType referencedType)
            : base(name, RefTypeBitSize)
        {
            ReferencedType = referencedType;
        }
    }
}
