using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.OMSImplementation.PlcExplore
{
    /// <summary>
    /// The FC and DB blocks found on the PLC.
    /// </summary>
    internal class PlcBlockInfos : IPlcBlockInfos
    {
        private readonly IReadOnlyList<IBlockInfo> _blocks;

        internal PlcBlockInfos(IReadOnlyList<IBlockInfo> blocks)
        {
            _blocks = blocks;
        }

        /// <summary>
        /// Finds the block by name; where both sides carry a signature, it must match too.
        /// </summary>
        /// <exception cref="MonitorException">No such block is on the PLC.</exception>
        public IBlockInfo GetBlockInfo(string blockName, byte[] signature)
        {
            return _blocks.FirstOrDefault(block => block.BlockName == blockName
                                                   && (signature == null || block.Signature == null || block.Signature.SequenceEqual(signature)))
                   ?? throw new MonitorException($"The block '{blockName}' is not on the PLC or differs from the program's debug information. Download the program again.");
        }
    }

    /// <summary>
    /// One block found on the PLC.
    /// </summary>
    internal class BlockInfo : IBlockInfo
    {
        internal BlockInfo(string blockName, uint blockNumber, BlockType blockType, byte[] signature)
        {
            BlockName = blockName;
            BlockNumber = blockNumber;
            BlockType = blockType;
            Signature = signature;
        }

        public uint BlockNumber { get; }

        public BlockType BlockType { get; }

        public string BlockName { get; }

        public byte[] Signature { get; }
    }
}
