/*
 * Builds the OMS PlainStructure description of a structured type from its debug symbols, in the
 * same way the data block mapping does for blocks. The constructor takes the RID from a running
 * type number and the name from the type's full name, so other mappings can find it through
 * GetTypeRidFor. Generate creates the structure type info and walks AccessedMembers, sending each
 * member by type name to a scalar, string, structure or REF builder. Each builder turns its bit
 * offset into Nena and classic byte-plus-bit offsets. A type with no accessed members still gets
 * one placeholder byte.
 */
#nullable enable

using System.Linq;
using AX.Welrator.DebugInfo.Access;
using AX.Welrator.OMS.Utils;
using Managed = Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    internal sealed class DataTypeTypeMapping:TypeMapping
    {
        private readonly uint m_SizeInBits;
        /// <summary>
        /// Subtracted from every member offset; it is always 0, so offsets stay relative to the
        /// start of the type.
        /// </summary>
        private readonly uint m_BaseOffset;

        /// <summary>
        /// The RID is 0x91000000 ORed with the type number the generator hands out starting at 1,
        /// so type 3 becomes 0x91000003. The size is the composite type's BitSize.
        /// </summary>
        internal DataTypeTypeMapping(ITypeInfoLookup typeInfoLookup, DICompositeType cType, int typeNumber)
            : base(typeInfoLookup, cType.FullName(), 0x91000000u | (uint)typeNumber, cType.Members)
        {
            m_SizeInBits = cType.BitSize;
            m_BaseOffset = 0;
        }

        /// <summary>
        /// A type is emitted when all members are requested or when at least one member was
        /// accessed; otherwise it is skipped.
        /// </summary>
        public override bool ShouldBeGenerated => AllMembersGenerated || AccessedMembers.Any();

        public override void Generate(Managed.Object omsObject)
        {
            var typeInfo = CreateTypeInfo<Managed.PlainStructure>(omsObject, m_SizeInBits);
            GenerateMembers(typeInfo, m_BaseOffset);
        }

        /// <summary>
        /// An empty member list still produces a structure: one placeholder byte is added and the
        /// loop is skipped.
        /// </summary>
        private void GenerateMembers(Managed.PlainStructure typeInfo,uint baseOffset)
        {
            if (!AccessedMembers.Any())
            {
                AddMemberForEmptyClass(typeInfo);
                return;
            }

            foreach (var memberData in AccessedMembers)
            {
                switch (memberData.TypeName)
                {
                    case "STRUCT":
                        AddStructuredMember(typeInfo, memberData, baseOffset);
                        break;
                    case "STRING":
                    case "WSTRING":
                        AddStringMember(typeInfo, memberData, baseOffset);
                        break;
                    case "REF":
                        AddRefMember(typeInfo, memberData, baseOffset);
                        break;
                    default:
                        AddMember(typeInfo, memberData, baseOffset);
                        break;
                }
            }
        }

        /// <summary>
        /// Static because it needs no type lookup. The OMS type comes from the per-element width,
        /// Width / ElementCount.
        /// </summary>
        private static void AddMember(Managed.PlainStructure typeInfo, MemberData data, uint baseOffset)
        {
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            var primaryOmsType = GetOmsType(data.TypeName, data.Width / data.ElementCount);

            if (data.IsArray)
            {
                // Unlike data block members, PlainStructure members take no classic or retain
                // flags.
                var member = new Managed.PlainStructure.ArrayOfScalar(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset), data.Dimensions);

                typeInfo.AddMember(member).Check();
            }
            else
            {
                var member = new Managed.PlainStructure.Scalar(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset));
                typeInfo.AddMember(member).Check();
            }
        }

        private static void AddStringMember(Managed.PlainStructure typeInfo, MemberData data, uint baseOffset)
        {
            // The leading W selects the 16-bit character type; only STRING and WSTRING reach this
            // method.
            bool isWString = data.TypeName[0] == 'W';
            var primaryOmsType = isWString ? Managed.SoftDataType.eUniString : Managed.SoftDataType.eCString;   // AnsiString not used in no-case-sensitive io-driver
            var charDataSize = isWString ? 16 : 8;
            var arrayStride = data.Width / data.ElementCount;
            // Example: a member of 656 bits gives 656 / 8 - 2 = 80 characters. For arrays the
            // per-element stride is divided, not the whole Width.
            var maxStringLength = arrayStride / charDataSize - 2;   // 2byte StringLength for eCString, 2word StringLength for eUniString 
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            if (data.IsArray)
            {
                // Stride in bytes; 656 bits per element gives 82, which is used for both padding
                // sizes.
                var stride = arrayStride / 8;   // in byte
                var member = new Managed.PlainStructure.ArrayOfString(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset), data.Dimensions, 
                    new Managed.SimplePadding { SizeClassic = stride, SizeNena = stride },
                    (uint) maxStringLength);
                typeInfo.AddMember(member).Check();
            }
            else
            {
                var member = new Managed.PlainStructure.String(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset), (uint) maxStringLength);
                typeInfo.AddMember(member).Check();
            }
        }

        private void AddStructuredMember(Managed.PlainStructure typeInfo, MemberData data, uint baseOffset)
        {
            // Not static because the structure's RID is looked up through TypeInfoLookup. An
            // unknown type name makes that lookup throw InvalidOperationException.
            var structRid = TypeInfoLookup.GetTypeRidFor(data.StructTypeName);
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            if (data.IsArray)
            {
                // Example: two structures with a total Width of 96 bits give 96 / 2 / 8 = 6 bytes
                // per element.
                var stride = data.Width/ data.ElementCount / 8;   // bit to byte
                var member = new Managed.PlainStructure.ArrayOfStructure(data.Name, data.LID, Managed.SoftDataType.eUniStruct, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset), data.Dimensions, 
                    new Managed.SimplePadding{ SizeClassic = stride, SizeNena = stride }, structRid);
                typeInfo.AddMember(member).Check();
            }
            else
            {
                var member = new Managed.PlainStructure.StructureRef(data.Name, data.LID, Managed.SoftDataType.eUniStruct, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    GetStructMemberOffsetInfo(omsOffset, structOffset), structRid);
                typeInfo.AddMember(member).Check();
            }
        }

        private static void AddRefMember(Managed.PlainStructure typeInfo, MemberData memberData, uint baseOffset)
        {
            var omsOffset = memberData.Offset - baseOffset;
            // A REF member becomes a read-only byte array of Width / 8 bytes indexed from 0, not
            // accessible or visible to HMI; a 64-bit reference gives 8 bytes.
            var member = new Managed.PlainStructure.ArrayOfScalar(memberData.Name, memberData.LID, Managed.SoftDataType.eByte, false, false, true, false,
                GetStructMemberOffsetInfo(omsOffset), new[] { new Managed.ArrayDimension(0, memberData.Width / 8) });
            typeInfo.AddMember(member).Check();
        }

        private static Managed.PlainStructure.Member.OffsetInfo
            GetStructMemberOffsetInfo(uint optimizedOffset, uint classicOffset = 0, Managed.PLMAccessability accessability = Managed.PLMAccessability.PLM_ACCESS_RW)
        {
            // Nena and classic positions are kept separate. Callers pass 0 as the classic offset,
            // so only the Nena fields carry the position. A bit offset of 19 gives OffsetNena 2
            // and BitOffsetNena 3.
            return new Managed.PlainStructure.Member.OffsetInfo
            {
                Accessability = accessability,
                OffsetNena = optimizedOffset / 8,
                BitOffsetNena = (byte)(optimizedOffset % 8),
                OffsetClassic = classicOffset / 8,
                BitOffsetClassic = (byte)(classicOffset % 8)
            };
        }

        private static void AddMemberForEmptyClass(Managed.PlainStructure typeInfo)
        {
            // The placeholder is a read-only byte at offset 0 with LID 9, hidden from HMI; its
            // name begins with a space.
            var member = new Managed.PlainStructure.Scalar(" <empty class>", 9, Managed.SoftDataType.eByte, false, false, true, false,
                                                           GetStructMemberOffsetInfo(0, 0));
            typeInfo.AddMember(member).Check();
        }
    }
}
