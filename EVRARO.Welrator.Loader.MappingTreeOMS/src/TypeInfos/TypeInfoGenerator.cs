/*
 * Builds a TypeMapping for every structured type and data block, and optionally for each memory
 * area, found in the extended debug symbols, all keyed by name in one dictionary. That same
 * dictionary then answers lookups from the mappings and from callers: type RIDs by name or by data
 * block, and RID/LID paths through nested members. GenerateMappings must run before any lookup
 * because the dictionary starts empty.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.DebugInfo.Access;
using AX.Welrator.Loadable.Format;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    internal sealed class TypeInfoGenerator : ITypeInfoLookup, ILookupRidLidConfiguration
    {
        private readonly Dictionary<string, TypeMapping> m_Mappings;
        private int m_TypeNumber;

        public TypeInfoGenerator()
        {
            m_Mappings = new Dictionary<string, TypeMapping>(32);
        }

        /// <summary>
        /// Types are registered first, then blocks, then areas, and a duplicate name makes
        /// Dictionary.Add throw ArgumentException. Without extended debug info the result is empty,
        /// unless all members were requested, in which case NotSupportedException is thrown. The
        /// returned collection is the dictionary's own value view.
        /// </summary>
        public IEnumerable<ObjectMapping> GenerateMappings(LoadableData loadableData, bool generateAllTypeMembers = false, bool generateIQM = true)
        {
            if (loadableData.ExtendedDebugSymbols == null)
            {
                if (!generateAllTypeMembers)
                    return Enumerable.Empty<ObjectMapping>();

                throw new NotSupportedException(@"The extended debug info is missing. Please compile the program with the ST compiler version V1.14 or later.");
            }

            // Type numbers start at 1 and become the low part of each type's RID.
            m_TypeNumber = 1;
            foreach (var type in loadableData.ExtendedDebugSymbols.Types.EnumerateStructuredTypes())
            {
                var mapping = new DataTypeTypeMapping(this, type, m_TypeNumber);
                m_Mappings.Add(mapping.Name, mapping);
                m_TypeNumber++;
            }

            foreach (var dataBlock in loadableData.ExtendedDebugSymbols.GetDataBlocks())
            {
                var mapping = new DataBlockTypeMapping(this, dataBlock.Name, dataBlock.BlockNumber, dataBlock.VolatileByteSize * 8, dataBlock.Members);
                m_Mappings.Add(mapping.Name, mapping);
            }

            if (generateIQM)
            {
                // Area keys get an @ prefix, so a plain block name never finds them. Timers and
                // counters pass no area and get an empty member list.
                AddArea(@"IArea", DataBlockTypeMapping.RIds.IArea, loadableData.ExtendedDebugSymbols.InputArea);
                AddArea(@"QArea", DataBlockTypeMapping.RIds.QArea, loadableData.ExtendedDebugSymbols.OutputArea);
                AddArea(@"MArea", DataBlockTypeMapping.RIds.MArea, loadableData.ExtendedDebugSymbols.MemoryArea);
                AddArea(@"S7Timers", DataBlockTypeMapping.RIds.S7Timers);
                AddArea(@"S7Counters", DataBlockTypeMapping.RIds.S7Counters);
             }

            if (generateAllTypeMembers)
            {
                GenerateAllMembers();
            }

            return m_Mappings.Values;
        }

        private void AddArea(string name, DataBlockTypeMapping.RIds rid, DICompositeType? area = null)
        {
            var mapping = new DataBlockTypeMapping(this, name, rid, area?.Members ?? Enumerable.Empty<DICompositeMember>());
            m_Mappings.Add(@"@" + name, mapping);
        }

        bool ITypeInfoLookup.TryGetTypeRidFor(DataBlock dataBlock, out uint typeRid)
        {
            // Looks up by block name first. If that fails, it takes the first data block mapping
            // with the same block number, in dictionary enumeration order.
            if (!m_Mappings.TryGetValue(dataBlock.BlockName, out var typeMapping))
            {
                typeMapping = m_Mappings.Values.FirstOrDefault(m => m.BlockNumber == dataBlock.BlockNumber && m is DataBlockTypeMapping);
            }
            if (typeMapping == null)
            {
                typeRid = 0;
                return false;
            }
            typeRid = typeMapping.RID;
            // A successful lookup also resets the mapping's ModifiedTimestamp to 0.
            typeMapping.ModifiedTimestamp = 0;
            return true;
        }

        /// <summary>
        /// Unlike the Try lookup, an unknown type name here throws InvalidOperationException.
        /// </summary>
        uint ITypeInfoLookup.GetTypeRidFor(string typeName)
        {
            if (!m_Mappings.TryGetValue(typeName, out var typeMapping))
                throw new InvalidOperationException($@"Type RID lookup failed for '{typeName}'");
            return typeMapping.RID;
        }

        bool ILookupRidLidConfiguration.TryGetRidLidConfigurationFor(string dataBlockName, string[] memberNames, out RidLidConfiguration ridLidConfiguration)
        {
            if (dataBlockName == null)
                throw new ArgumentNullException(nameof(dataBlockName));
            if (memberNames == null)
                throw new ArgumentNullException(nameof(memberNames));
            // An empty member list is also rejected with ArgumentNullException.
            if (memberNames.Length == 0)
                throw new ArgumentNullException(nameof(memberNames));

            ridLidConfiguration = default;

            if (!m_Mappings.TryGetValue(dataBlockName, out var typeMapping))
            {
                return false;
            }
            var lidPath = new List<UInt32>(memberNames.Length);

            var actualTypeRid = typeMapping.RID; // This is the RID of the type. It is used when the client needs to read the configuration again.
            var typesWalkedSoFar = typeMapping;
            // Walks one nesting level per name. It appends the member's LID, keeps the RID of the
            // type that owns the member, and moves on to the mapping named by the member's
            // StructTypeName. Example: for block Main and names a and b, where a has type T, the
            // path holds the LIDs of a and b and TypeRid is T's RID. A member without a structure
            // type leaves no mapping for the next step, so any further name returns false.
            foreach (var memberName in memberNames)
            {
                try
                {
                    var memberData = typesWalkedSoFar?.GetMemberFor(memberName);
                    if (memberData == null)
                        return false;
                    lidPath.Add(memberData.LID);
                    actualTypeRid = typesWalkedSoFar!.RID;
                    m_Mappings.TryGetValue(memberData.StructTypeName ?? string.Empty, out typesWalkedSoFar);
                }
                catch (KeyNotFoundException)
                {
                    // Reached when resolving a member name throws KeyNotFoundException; the lookup
                    // reports failure instead of passing the exception on.
                    return false;
                }
            }

            // The block RID is 0x8A0E0000 ORed with the starting mapping's block number, so block
            // 5 gives 0x8A0E0005. This differs from the 0x92000000-based RID of the block's type
            // mapping.
            var dbRid = 0x8A0E0000u | typeMapping.BlockNumber;
            ridLidConfiguration = new RidLidConfiguration(dbRid, actualTypeRid, lidPath.ToArray());
            return true;
        }

        /// <summary>
        /// Generates all types from DebugInfo. Do not use this for runtime loading. For debugging purposes only
        /// </summary>
        public void GenerateAllMembers()
        {
            // Applies to every registered mapping, whether it is a type, a block or an area.
            foreach (var mapping in m_Mappings.Values)
            {
                mapping.GenerateAllMembers();
            }
        }
    }
}
