// Stand-in for the OMS client library, which cannot be had here: the type-info builders. A type info writes into
// the object it is set on: its times, sizes and additional info as attributes, and each member as one element
// (keyed by the member's LID) of the offset area (an encoded record) and of the string area (its name).
using System.IO;
using System.Text;

namespace Siemens.Automation.OMSPlus.Managed
{
    public enum SoftDataType : byte
    {
        Bool = 1, eByte, eCString, eUniString, eUniStruct,
        BiTarraBool, BiTarraSInt, BiTarraInt, BiTarraDInt, BiTarraLInt, BiTarraUSInt, BiTarraUInt, BiTarraUDInt, BiTarraULInt,
        BiTarraByte, BiTarraWord, BiTarraDWord, BiTarraLWord, BiTarraReal, BiTarraLReal, BiTarraChar, BiTarraWChar,
        BiTarraString, BiTarraWString
    }

    public enum PLMAccessability : byte
    {
        PLM_ACCESS_RW = 1
    }

    public enum PLMSection : byte
    {
        PLM_SECTION_OB = 1
    }

    public readonly struct ArrayDimension
    {
        public ArrayDimension(int lower, uint count)
        {
            Lower = lower;
            Count = count;
        }

        internal int Lower { get; }
        internal uint Count { get; }
    }

    public struct SimplePadding
    {
        public uint SizeClassic { get; set; }
        public uint SizeNena { get; set; }
    }

    public struct FunctionBlockPadding
    {
        public uint SizeClassic { get; set; }
        public uint SizeRetain { get; set; }
        public uint SizeVolatile { get; set; }
    }

    public abstract class TypeInfo
    {
        private const uint ModificationTimeAid = 529, ReserveDataModifiedAid = 410, AdditionalInfoAid = 412, SizeWithReserveAid = 611;
        private const uint TComSizeAid = 1502, OffsetAreaAid = 608, StringAreaAid = 609;

        private Object m_Object;

        public Error SetObject(Object obj)
        {
            m_Object = obj;
            return Error.Of(obj != null);
        }

        public Error SetModificationTime(ulong time) => Set(ModificationTimeAid, v => v.SetValue(time));

        /// <summary>Set only: the callers write it and never read it back.</summary>
        public ulong ReserveDataModified
        {
            set => Set(ReserveDataModifiedAid, v => v.SetValue(value));
        }

        public uint TComSize
        {
            set => Set(TComSizeAid, v => v.SetValue(value));
        }

        public Error SetSizeWithReserve(ref FunctionBlockPadding padding)
        {
            var sizes = new[] { padding.SizeClassic, padding.SizeRetain, padding.SizeVolatile };
            var error = Error.Ok;
            for (uint i = 0; i < sizes.Length && error.Succeeded; i++)
                error = m_Object.SetVariableSubrange(new[] { SizeWithReserveAid, i }, Object.NewValue(v => v.SetValue(sizes[i])));
            return error;
        }

        public Error SetAdditionalInfo(Bitset16 info) => Set(AdditionalInfoAid, v => v.SetValue(info.UInt16Value));

        private protected Error Add(TypeInfoMember member)
        {
            var error = m_Object.SetVariableSubrange(new[] { OffsetAreaAid, member.Lid }, Object.NewValue(v => v.SetValue(member.Encode())));
            return error.Failed ? error : m_Object.SetVariableSubrange(new[] { StringAreaAid, member.Lid }, Object.NewValue(v => v.SetValue(member.Name)));
        }

        private Error Set(uint aid, System.Func<Value, Error> set) => m_Object.SetSyncVariable(new Aid(aid), Object.NewValue(set));
    }

    /// <summary>What every member of a type info carries; the nested member kinds add dimensions, lengths or a structure.</summary>
    public abstract class TypeInfoMember
    {
        private readonly SoftDataType m_Type;
        private readonly byte m_Flags;
        private readonly (PLMAccessability, PLMSection, uint, byte, uint, byte) m_Offset;

        private protected TypeInfoMember(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached,
            bool classic, bool retain, (PLMAccessability, PLMSection, uint, byte, uint, byte) offset)
        {
            Name = name;
            Lid = lid;
            m_Type = type;
            m_Flags = (byte)((hmiAccessible ? 1 : 0) | (hmiVisible ? 2 : 0) | (hmiReadonly ? 4 : 0) | (hmiCached ? 8 : 0) | (classic ? 16 : 0) | (retain ? 32 : 0));
            m_Offset = offset;
        }

        internal string Name { get; }
        internal uint Lid { get; }
        private protected ArrayDimension[] Dimensions { get; set; }
        private protected SimplePadding Padding { get; set; }
        private protected uint MaxLength { get; set; }
        private protected uint StructureRid { get; set; }

        internal byte[] Encode()
        {
            using var stream = new MemoryStream();
            using var writer = new BinaryWriter(stream, Encoding.UTF8);
            var (access, section, offset, bitOffset, classicOffset, classicBitOffset) = m_Offset;
            writer.Write((byte)m_Type);
            writer.Write(m_Flags);
            writer.Write((byte)access);
            writer.Write((byte)section);
            writer.Write(offset);
            writer.Write(bitOffset);
            writer.Write(classicOffset);
            writer.Write(classicBitOffset);
            writer.Write(MaxLength);
            writer.Write(StructureRid);
            writer.Write(Padding.SizeClassic);
            writer.Write(Padding.SizeNena);
            writer.Write(Dimensions?.Length ?? 0);
            foreach (var dimension in Dimensions ?? new ArrayDimension[0])
            {
                writer.Write(dimension.Lower);
                writer.Write(dimension.Count);
            }
            writer.Flush();
            return stream.ToArray();
        }
    }

    /// <summary>A type info of the first level, e.g. of a data block; its members know classic and retain.</summary>
    public abstract class FirstLevelTypeInfo : TypeInfo
    {
        public Error AddMember(PlainMember member) => Add(member);

        public abstract class PlainMember : TypeInfoMember
        {
            public struct OffsetInfo
            {
                public PLMAccessability Accessability { get; set; }
                public PLMSection Section { get; set; }
                public uint Offset { get; set; }
                public byte BitOffset { get; set; }
                public uint TComOffset { get; set; }
                public byte TComBitOffset { get; set; }
            }

            private protected PlainMember(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached,
                bool classic, bool retain, OffsetInfo o)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain,
                    (o.Accessability, o.Section, o.Offset, o.BitOffset, o.TComOffset, o.TComBitOffset))
            {
            }
        }

        public sealed class Scalar : PlainMember
        {
            public Scalar(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
            }
        }

        public sealed class ArrayOfScalar : PlainMember
        {
            public ArrayOfScalar(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset, ArrayDimension[] dimensions)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
                Dimensions = dimensions;
            }
        }

        public sealed class String : PlainMember
        {
            public String(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset, uint maxLength)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
                MaxLength = maxLength;
            }
        }

        public sealed class ArrayOfString : PlainMember
        {
            public ArrayOfString(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset, ArrayDimension[] dimensions, SimplePadding padding, uint maxLength)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
                (Dimensions, Padding, MaxLength) = (dimensions, padding, maxLength);
            }
        }

        public sealed class StructureRef : PlainMember
        {
            public StructureRef(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset, uint structureRid)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
                StructureRid = structureRid;
            }
        }

        public sealed class ArrayOfStructure : PlainMember
        {
            public ArrayOfStructure(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, bool classic, bool retain,
                OffsetInfo offset, ArrayDimension[] dimensions, SimplePadding padding, uint structureRid)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, classic, retain, offset)
            {
                (Dimensions, Padding, StructureRid) = (dimensions, padding, structureRid);
            }
        }
    }

    public sealed class SharedDataBlock : FirstLevelTypeInfo
    {
    }

    /// <summary>The type info of a structured data type; its members have an optimized and a classic offset.</summary>
    public sealed class PlainStructure : TypeInfo
    {
        public Error AddMember(Member member) => Add(member);

        public abstract class Member : TypeInfoMember
        {
            public struct OffsetInfo
            {
                public PLMAccessability Accessability { get; set; }
                public uint OffsetNena { get; set; }
                public byte BitOffsetNena { get; set; }
                public uint OffsetClassic { get; set; }
                public byte BitOffsetClassic { get; set; }
            }

            private protected Member(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo o)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, false, false,
                    (o.Accessability, default, o.OffsetNena, o.BitOffsetNena, o.OffsetClassic, o.BitOffsetClassic))
            {
            }
        }

        public sealed class Scalar : Member
        {
            public Scalar(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
            }
        }

        public sealed class ArrayOfScalar : Member
        {
            public ArrayOfScalar(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset,
                ArrayDimension[] dimensions)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
                Dimensions = dimensions;
            }
        }

        public sealed class String : Member
        {
            public String(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset,
                uint maxLength)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
                MaxLength = maxLength;
            }
        }

        public sealed class ArrayOfString : Member
        {
            public ArrayOfString(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset,
                ArrayDimension[] dimensions, SimplePadding padding, uint maxLength)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
                (Dimensions, Padding, MaxLength) = (dimensions, padding, maxLength);
            }
        }

        public sealed class StructureRef : Member
        {
            public StructureRef(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset,
                uint structureRid)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
                StructureRid = structureRid;
            }
        }

        public sealed class ArrayOfStructure : Member
        {
            public ArrayOfStructure(string name, uint lid, SoftDataType type, bool hmiAccessible, bool hmiVisible, bool hmiReadonly, bool hmiCached, OffsetInfo offset,
                ArrayDimension[] dimensions, SimplePadding padding, uint structureRid)
                : base(name, lid, type, hmiAccessible, hmiVisible, hmiReadonly, hmiCached, offset)
            {
                (Dimensions, Padding, StructureRid) = (dimensions, padding, structureRid);
            }
        }
    }
}
