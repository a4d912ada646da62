using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AX.Welrator.GenericTaskHandling;
using AX.Welrator.Loadable.Format;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;
using AX.Welrator.Loader.MappingTreeOMS.MappingValues;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Loader.Download.Mapping
{
    /// <summary>
    /// One object per block of the loadable, under the PLC program: data blocks with their type
    /// RID, functions with their code, organization blocks as the task their signed configuration
    /// describes, with the task's event.
    /// </summary>
    internal sealed class BlockMappingProvider : IMappingProvider
    {
        /// <summary>
        /// A data block's RID, ORed with its number; the type infos name data blocks the same way.
        /// </summary>
        private const uint DataBlockRid = 0x8A0E0000u;

        private readonly LoadableData m_LoadableData;
        private readonly TypeMappingProvider m_Types;
        /// <summary>
        /// One extractor serves all organization blocks of this provider.
        /// </summary>
        private readonly GenericTaskExtractor m_TaskExtractor = new GenericTaskExtractor();

        public BlockMappingProvider(LoadableData loadableData, TypeMappingProvider types)
        {
            m_LoadableData = loadableData;
            m_Types = types;
        }

        public async Task<IEnumerable<ObjectMapping>> GetMappingsAsync()
        {
            // The type RIDs of the data blocks are known once the type infos are generated.
            await m_Types.GetMappingsAsync();
            // ToList builds everything now, so an unsupported block or a refused task throws
            // inside GetMappingsAsync rather than when the result is enumerated.
            return m_LoadableData.Blocks.SelectMany(CreateMappings).ToList();
        }

        private IEnumerable<ObjectMapping> CreateMappings(Block block)
        {
            switch (block)
            {
                case DataBlock dataBlock:
                    // Data block 5 gets RID 0x8A0E0005; numbers must fit the lower 16 bits, or
                    // they would change the upper half.
                    var db = CreateBlock(dataBlock, DataBlockRid | dataBlock.BlockNumber, (uint)ClassType.DB);
                    db.SetVariableTimeStampNano(AttributeId.StructureModified, dataBlock.Timestamp);
                    // With no type RID found, TypeInfo is simply left unset.
                    if (m_Types.TypeInfoLookup.TryGetTypeRidFor(dataBlock, out var typeRid))
                    {
                        db.SetRidVariable(AttributeId.TypeInfo, typeRid);
                    }
                    return new[] { db };
                case Function function:
                    // Functions and organization blocks get RID 0, unlike data blocks.
                    var fc = CreateBlock(function, 0, (uint)ClassType.FC);
                    // The first eight signature bytes in the machine's byte order; fewer than
                    // eight makes BitConverter throw.
                    fc.SetVariable(AttributeId.InterfaceModified, BitConverter.ToUInt64(function.Signature.ToArray(), 0));
                    fc.SetVariableBlob(AttributeId.Code, m_LoadableData.GetCodeFor(function));
                    return new[] { fc };
                case OrganizationBlock organizationBlock:
                    return CreateTask(organizationBlock);
                default:
                    // Any other block kind stops the whole load.
                    throw new NotSupportedException($"Block '{block.BlockName}' of kind {block.GetType().Name} cannot be loaded.");
            }
        }

        private IEnumerable<ObjectMapping> CreateTask(OrganizationBlock organizationBlock)
        {
            GenericTask task;
            try
            {
                // The block's name is added to the extractor's error, and the original is kept as
                // the inner exception.
                task = m_TaskExtractor.Extract(organizationBlock.Configuration);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"The task of organization block '{organizationBlock.BlockName}' is refused: {ex.Message}", ex);
            }

            // The class RID comes from the task's configuration, not from a fixed ClassType.
            var ob = CreateBlock(organizationBlock, 0, task.BlockClassRId);
            ob.SetVariableBlob(AttributeId.Code, m_LoadableData.GetCodeFor(organizationBlock));
            SetParameters(ob, task.BlockParameters);

            // The event is named after the block with _Event, lives in the event folder, links to
            // the block and is returned after it.
            var taskEvent = new ObjectMapping(organizationBlock.BlockName + "_Event", 0, task.EventClassRId, RuntimeId.EventFolder);
            SetParameters(taskEvent, task.EventParameters);
            taskEvent.AddLink(new ObjectLinkToMapping(ob));
            return new[] { ob, taskEvent };
        }

        private static ObjectMapping CreateBlock(Block block, uint rid, uint classRid)
        {
            var mapping = new ObjectMapping(block.BlockName, rid, classRid, RuntimeId.PlcProgram);
            // The block number is narrowed to 16 bits here.
            mapping.SetVariable(AttributeId.BlockNumber, (ushort)block.BlockNumber);
            return mapping;
        }

        /// <summary>
        /// Two attribute ids address a sub-attribute (the first in the upper 16 bits); the value
        /// offset is added to numeric values.
        /// </summary>
        private static void SetParameters(ObjectMapping mapping, IEnumerable<GenericTaskParameter> parameters)
        {
            foreach (var (attributeIds, valueKind, valueOffset, value) in parameters)
            {
                // One id stays as it is; two ids 0x0012 and 0x0034 give 0x00120034. An empty list
                // makes Aggregate throw.
                var attributeId = (AttributeId)attributeIds.Aggregate((high, low) => (high << 16) | low);
                if (valueKind == GenericTaskParameterValueKind.Bool)
                {
                    // bool.Parse accepts true or false in any letter case; the offset is not
                    // applied to bools.
                    mapping.SetVariable(attributeId, bool.Parse(value));
                    continue;
                }

                // Non-integer text throws FormatException; the offset is added before any
                // narrowing, so "3" with offset 1 is stored as 4.
                var number = long.Parse(value) + valueOffset;
                switch (valueKind)
                {
                    case GenericTaskParameterValueKind.UShort:
                    case GenericTaskParameterValueKind.Short:
                        // unchecked keeps the wrap even in a checked build: -1 is stored as 65535.
                        mapping.SetVariable(attributeId, unchecked((ushort)number));
                        break;
                    case GenericTaskParameterValueKind.BlobAsUShort:
                        var blob = new byte[2];
                        // Two bytes, most significant first: 258 gives 01 02.
                        ByteOrder.WriteWithWidth((ulong)number, 2, blob, IntegerEndianess.Big);
                        mapping.SetVariableBlob(attributeId, blob);
                        break;
                    case GenericTaskParameterValueKind.BitSet8AsByte:
                        mapping.SetVariableBitSet8(attributeId, (byte)number);
                        break;
                    case GenericTaskParameterValueKind.UInt:
                        mapping.SetVariable(attributeId, (uint)number);
                        break;
                    case GenericTaskParameterValueKind.UInt8:
                        mapping.SetVariable(attributeId, (byte)number);
                        break;
                    case GenericTaskParameterValueKind.Int:
                        mapping.SetVariable(attributeId, (int)number);
                        break;
                    case GenericTaskParameterValueKind.TimeSpanFromLong:
                        // The number is taken as nanoseconds.
                        mapping.SetVariableTimeSpanNano(attributeId, number);
                        break;
                    case GenericTaskParameterValueKind.StartTimeFromLong:
                        mapping.SetVariableTimeStampNano(attributeId, number);
                        break;
                    default:
                        // An unknown kind stops the whole load.
                        throw new NotSupportedException($"Task parameter kind {valueKind} is not supported.");
                }
            }
        }

        /// <summary>
        /// Nothing to release; the shared type provider is not disposed here.
        /// </summary>
        public ValueTask DisposeAsync() => default;
    }
}
