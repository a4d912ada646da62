/*
 * Immutable result of a member-path lookup: the block RID, the RID of the type that owns the last
 * member, and the LID of each member along the path.
 */
#nullable enable

using System;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    public readonly struct RidLidConfiguration
    {
        public RidLidConfiguration(uint dbBlockRid, uint typeRid, uint[] lidPath)
        {
            DbBlockRid = dbBlockRid;
            TypeRid = typeRid;
            LidPath = lidPath;
        }

        public uint DbBlockRid { get; }
        public uint TypeRid { get; }
        public uint[] LidPath { get; }

        /// <summary>
        /// Prints the RIDs in hex without a prefix and joins the LIDs with dashes, as in LIDs=3-1.
        /// </summary>
        public override string ToString()
        {
            return $@"DbBlockRid={DbBlockRid:X}  TypeRid={TypeRid:X}  LIDs={String.Join(@"-", LidPath)}";
        }
    }
}
