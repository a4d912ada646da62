/*
 * Presents one global data block as a name and number over a composite type that supplies the
 * block's size, members and case-insensitive member lookup.
 */
using System.Collections.Generic;

namespace AX.Welrator.DebugInfo.Access
{
    public class DIDataBlock
    {
        public string Name { get; }

        public ushort BlockNumber { get; }

        /// <summary>
        /// Rounded up to whole bytes from the structure's bit size, so a 17-bit layout reports 3
        /// bytes.
        /// </summary>
        public uint VolatileByteSize => Structure.ByteSize;

        public IReadOnlyList<DICompositeMember> Members => Structure.Members;

        private DICompositeType Structure { get; }

        public DIDataBlock(string name, ushort blockNumber, DICompositeType structure)
        {
            Name = name;
            BlockNumber = blockNumber;
            Structure = structure;
        }

        public DICompositeMember TryLookupMember(string memberName)
        {
            // Returns null when no member matches; a null name is rejected by the underlying
            // dictionary lookup.
            return Structure.TryLookupMember(memberName);
        }
    }
}
