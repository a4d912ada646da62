/*
 * Turns the debug-symbol members of a data block, or of the input, output, memory, timer and
 * counter areas, into an OMS SharedDataBlock type description. Generate creates the type info
 * through the base class and then walks AccessedMembers. Each member goes to a builder chosen by
 * its type name: structures, strings, REF members or plain scalars. Every builder turns the
 * member's bit offset into byte and bit fields through GetMemberOffsetInfo. For area mappings the
 * IsIQM flag changes both the classic flag passed with each member and which offset fields the
 * position is written to.
 */
#nullable enable

using System;
using System.Collections.Generic;
using AX.Welrator.DebugInfo.Access;
using AX.Welrator.OMS.Utils;
using Managed = Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    internal sealed class DataBlockTypeMapping : TypeMapping
    {
        /// <summary>
        /// Block mappings OR their block number into DB, so block 5 gets RID 0x92000005. Area
        /// mappings use their enum value unchanged as the whole RID.
        /// </summary>
        public enum RIds : uint
        {
            DB = 0x92000000u,
            IArea = 0x90010000u,
            QArea = 0x90020000u,
            MArea = 0x90030000u,
            S7Timers = 0x90050000u,
            S7Counters = 0x90060000u
        };

        /// <summary>
        /// Size handed to CreateTypeInfo; area mappings store UInt32.MaxValue here instead of a
        /// block size.
        /// </summary>
        private readonly uint m_SizeInBits;
        /// <summary>
        /// True only for mappings made by the area constructor. It flips the classic flag of each
        /// scalar, string and structure member, and it makes GetMemberOffsetInfo swap its two
        /// offsets.
        /// </summary>
        private bool IsIQM { get; }

        /// <summary>
        /// Block mapping: the RID is DB ORed with the block number, the size in bits comes from the
        /// caller, and IsIQM stays false.
        /// </summary>
        internal DataBlockTypeMapping(ITypeInfoLookup typeInfoLookup, string name, int dbNumber, uint sizeInBits, IEnumerable<DICompositeMember> debugSymbols)
            : base(typeInfoLookup, name, (uint)RIds.DB | (uint)dbNumber, debugSymbols)
        {
            m_SizeInBits = sizeInBits;
        }

        /// <summary>
        /// Area mapping: the RID is the enum value itself, with no block number added.
        /// </summary>
        internal DataBlockTypeMapping(ITypeInfoLookup typeInfoLookup, string name, RIds rid, IEnumerable<DICompositeMember> debugSymbols)
            : base(typeInfoLookup, name, (uint) rid, debugSymbols)
        {
            m_SizeInBits = UInt32.MaxValue;
            IsIQM = true;
        }


        /// <summary>
        /// Members are added with the default baseOffset of 0, so each member's relative bit offset
        /// from the debug info is used unchanged.
        /// </summary>
        public override void Generate(Managed.Object omsObject)
        {
            var typeInfo = CreateTypeInfo<Managed.SharedDataBlock>(omsObject, m_SizeInBits);
            GenerateMembers(typeInfo);
        }

        /// <summary>
        /// Only members in AccessedMembers are emitted. MemberData already stores the element type
        /// name for arrays, so an array of structures still takes the STRUCT path.
        /// </summary>
        private void GenerateMembers(Managed.FirstLevelTypeInfo typeInfo, UInt32 baseOffset = 0)
        {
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

        private void AddMember(Managed.FirstLevelTypeInfo parent, MemberData data, UInt32 baseOffset)
        {
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            // The OMS type is picked from the per-element bit width, which is the total Width
            // divided by ElementCount. For BOOL arrays, ElementCount counts the last dimension
            // rounded up to whole bytes.
            var primaryOmsType = GetOmsType(data.TypeName, data.Width / data.ElementCount);

            if (data.IsArray)
            {
                var arrayMember = new Managed.FirstLevelTypeInfo.ArrayOfScalar(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset), data.Dimensions);
                parent.AddMember(arrayMember).Check();
            }
            else
            {
                var member = new Managed.FirstLevelTypeInfo.Scalar(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset));
                parent.AddMember(member).Check();
            }
        }

        private void AddStringMember(Managed.FirstLevelTypeInfo parent, MemberData data, UInt32 baseOffset)
        {
            // Only STRING and WSTRING reach this method, so the first letter is enough to tell
            // them apart.
            bool isWString = data.TypeName[0] == 'W';
            var primaryOmsType = isWString ? Managed.SoftDataType.eUniString : Managed.SoftDataType.eCString;   // AnsiString not used in no-case-sensitive io-driver
            var charDataSize = isWString ? 16 : 8;
            var arrayStride = data.Width / data.ElementCount;
            // Example: a single STRING of 2048 bits gives 2048 / 8 - 2 = 254 characters. A WSTRING
            // of 4096 bits gives 4096 / 16 - 2 = 254 as well.
            var maxStringLength = arrayStride / charDataSize - 2;   // 2byte StringLength for eCString, 2word StringLength for eUniString 
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            if (data.IsArray)
            {
                // For arrays, the element stride in bytes is used for both padding sizes; a
                // 2048-bit element gives 256.
                var stride = arrayStride / 8;   // in byte
                var arrayMember = new Managed.FirstLevelTypeInfo.ArrayOfString(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset), data.Dimensions, 
                    new Managed.SimplePadding { SizeClassic = stride, SizeNena = stride },
                    (UInt32) maxStringLength);
                parent.AddMember(arrayMember).Check();
            }
            else
            {
                var member = new Managed.FirstLevelTypeInfo.String(data.Name, data.LID, primaryOmsType, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset), (UInt32) maxStringLength);
                parent.AddMember(member).Check();
            }
        }

        private void AddStructuredMember(Managed.FirstLevelTypeInfo parent, MemberData data, UInt32 baseOffset)
        {
            // Resolves the RID of the member's structure type by its full name. This lookup throws
            // InvalidOperationException when no mapping of that name is registered.
            var structRid = TypeInfoLookup.GetTypeRidFor(data.StructTypeName);
            var omsOffset = data.Offset - baseOffset;
            var structOffset = 0U;
            if (data.IsArray)
            {
                // Element stride in bytes: an array of 4 structures with a total Width of 256 bits
                // gives 256 / 4 / 8 = 8.
                var stride = data.Width / data.ElementCount / 8U;   // bit to byte
                var arrayMember = new Managed.FirstLevelTypeInfo.ArrayOfStructure(data.Name, data.LID, Managed.SoftDataType.eUniStruct, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset), data.Dimensions, 
                    new Managed.SimplePadding { SizeClassic = stride, SizeNena = stride }, 
                    structRid);
                parent.AddMember(arrayMember).Check();
            }
            else
            {
                var member = new Managed.FirstLevelTypeInfo.StructureRef(data.Name, data.LID, Managed.SoftDataType.eUniStruct, data.HmiAccessible, data.HmiVisible, data.HmiReadonly, data.HmiCached,
                    data.IsClassic ^ IsIQM, data.IsRetain,
                    GetMemberOffsetInfo(omsOffset, structOffset), structRid);
                parent.AddMember(member).Check();
            }
        }

        private void AddRefMember(Managed.FirstLevelTypeInfo typeInfo, MemberData memberData, UInt32 baseOffset)
        {
            var omsOffset = memberData.Offset - baseOffset;
            // A REF member becomes a byte array with fixed HMI flags: not accessible, not visible,
            // read-only and not cached. It has one dimension of Width / 8 elements starting at 0,
            // so a 64-bit reference gives 8 bytes. Its classic flag is taken straight from the
            // member, without the IsIQM flip.
            var refArray = new Managed.FirstLevelTypeInfo.ArrayOfScalar(memberData.Name, memberData.LID, Managed.SoftDataType.eByte, false, false, true, false, memberData.IsClassic, memberData.IsRetain,
                GetMemberOffsetInfo(omsOffset), new[] { new Managed.ArrayDimension(0, memberData.Width / 8U) });
            typeInfo.AddMember(refArray).Check();
        }

        private Managed.FirstLevelTypeInfo.PlainMember.OffsetInfo GetMemberOffsetInfo(UInt32 optimizedOffset, UInt32 classicOffset = 0, Managed.PLMAccessability accessability = Managed.PLMAccessability.PLM_ACCESS_RW)
        {
            // For area mappings the offsets are exchanged, so the member position goes to the TCom
            // fields and the Offset fields get the classic value, which every caller here leaves
            // at 0. Example: 19 bits gives Offset 2 and BitOffset 3 for a block. For an area it
            // gives TComOffset 2 and TComBitOffset 3, with Offset 0.
            if (IsIQM)
                (optimizedOffset, classicOffset) = (classicOffset, optimizedOffset);
            return new Managed.FirstLevelTypeInfo.PlainMember.OffsetInfo
            {
                Accessability = accessability,
                Section = Managed.PLMSection.PLM_SECTION_OB,
                Offset = optimizedOffset / 8,
                BitOffset = (Byte)(optimizedOffset % 8),
                TComOffset = classicOffset / 8,
                TComBitOffset = (Byte)(classicOffset % 8)
            };
        }
    }
}
