using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AX.Welrator.DebugInfo.Format;
using AddressArea = AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea;

namespace AX.Welrator.DebugInfo.Access
{
    public sealed class DebugInfoGlobalVariableAccess
    {
        /// <summary>
        /// The S7 connector requires that data block is named "TGlobalVariablesDB" for the first one
        /// and has "TGlobalVariablesDB_[number]" as its name for every next
        /// </summary>
        public const string DefaultDBName = "TGlobalVariablesDB";

        internal const string DbTypePrefix = "#";

        private List<DIDataBlock> m_DataBlocks;

        public DebugInfoTypeAccess Types { get; }

        public DIContainer DIContainer { get; }

        private long GlobalScopeId { get; }

        public DebugInfoGlobalVariableAccess(DebugInfoTypeAccess types)
        {
            Types = types
                ?? throw new ArgumentNullException(nameof(types));

            DIContainer = types.DIContainer;
            GlobalScopeId = types.Namespaces.GlobalScopeId;
        }

        public DebugInfoGlobalVariableAccess(Stream binaryDebugInfoData)
            : this(new DebugInfoTypeAccess(binaryDebugInfoData))
        {
        }


        /// <summary>
        /// Every variable placed in the data block in Siemens DebugInfo structure contains
        /// several details such as: offset, bit, bit size, name and type.
        ///
        /// In this method we collect all global variables placed in data blocks,
        /// calculate data block size based on the variable offset, bit and bit size and save
        /// them so each data block is represented with Name, Size and list of variables.
        /// </summary>
        public IReadOnlyList<DIDataBlock> GetDataBlocks()
        {
            return m_DataBlocks
                   ?? (m_DataBlocks = CollectDataBlocks());
        }

        private List<DIDataBlock> CollectDataBlocks()
        {
            const AddressArea region = AddressArea.DbClassic;

            var dbs = new List<DIDataBlock>();

            // -1 marks that no data block has been seen yet, so the first block keeps the default
            // name without a suffix.
            var lastDbNumber = -1;
            List<DICompositeMember> members = null;
            var dbSize = 0u;
            var dbName = DefaultDBName;

            // Variables are grouped by consecutive runs of the same block number; a number that
            // reappears later starts a second block with the same name.
            foreach (var m in  DIContainer.Variables.Where(m => m.Scope.Id == GlobalScopeId && m.DirectAddress.Area == region))
            {
                if (lastDbNumber != m.DirectAddress.Db)
                {
                    // Flushes the finished block before starting the next; from the second block
                    // on, names get a suffix with the new block number, e.g. TGlobalVariablesDB_5.
                    if (lastDbNumber != -1)
                    {
                        AddDataBlock(dbs, dbName, dbSize, members, lastDbNumber);
                        dbName = $"{DefaultDBName}_{m.DirectAddress.Db}";
                    }

                    lastDbNumber = (int)m.DirectAddress.Db;
                    members = new List<DICompositeMember>(16);

                    dbSize = 0u;
                }

                var type = GetType(m.Type);
                members.Add(new DICompositeMember(m.Name, type, (uint) m.DirectAddress.Offset));
                // Size in bits is the furthest end of any member, e.g. offset 64 plus a 32 bit
                // type gives 96 even if earlier members are smaller.
                dbSize = Math.Max(dbSize, (uint) (m.DirectAddress.Offset + type.BitSize));
            }

            // Flushes the last group; with no matching variables, members is still null and
            // nothing is added.
            AddDataBlock(dbs, dbName, dbSize, members, lastDbNumber);
            
            return dbs;
        }

        private void AddDataBlock(List<DIDataBlock> dbs, string dbName, uint dbSize, List<DICompositeMember> members, int blockNumber)
        {
            // Empty groups are dropped so an empty container yields an empty list.
            if (members == null || members.Count == 0)
            {
                return;
            }

            //it is required to be marked as datablock type
            var dt = new DICompositeType(String.Empty, DbTypePrefix + dbName, dbSize, members);
            dbs.Add(new DIDataBlock(dbName, (ushort)blockNumber, dt));
        }

        private DICompositeType m_InputArea;
        private DICompositeType m_OutputArea;
        private DICompositeType m_MemoryArea;

        public DICompositeType InputArea
        {
            // Each area is collected once on first access and cached.
            get { return m_InputArea ??= CollectArea(AddressArea.Input); }
        }

        public DICompositeType OutputArea
        {
            get { return m_OutputArea ??= CollectArea(AddressArea.Output); }
        }

        public DICompositeType MemoryArea
        {
            get { return m_MemoryArea ??= CollectArea(AddressArea.Memory); }
        }

        private DICompositeType CollectArea(AddressArea area)
        {
            var members = new List<DICompositeMember>(8);
            var size = 0u;
            foreach (var m in DIContainer.Variables.Where(m => m.Scope.Id == GlobalScopeId && m.DirectAddress.Area == area))
            {
                var type = GetType(m.Type);
                members.Add(new DICompositeMember(m.Name, type, (uint) m.DirectAddress.Offset));
                size = Math.Max(size, (uint)(m.DirectAddress.Offset + type.BitSize));
            }

            // The area name becomes the type name and the scope is empty; an area without
            // variables gets size 0 and no members.
            return new DICompositeType(string.Empty, area.ToString(), size, members);
        }

        private DIType GetType(Ref id)
        {
            return Types.GetType(id);
        }
    }
}
