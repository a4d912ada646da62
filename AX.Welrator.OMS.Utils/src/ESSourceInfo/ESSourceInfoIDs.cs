/*
 * Holds the fixed keys for ES source-information entries. ContentDirectoryIndex is the container
 * slot of the JSON directory, and the Guid properties are the ids that the directory maps to
 * container indexes.
 */
using System;

namespace AX.Welrator.OMS.Utils.ESSourceInfo
{
    public static class ESSourceInfoIDs
    {
        /// <summary>
        /// ESSourceInfoAccessor reads slot 0 first. When that slot is empty or unreadable, it falls
        /// back to fixed slots 1 and 2 for SymbolsID and SymbolsHashID.
        /// </summary>
        public static readonly uint ContentDirectoryIndex = 0;

        public static Guid SymbolsID { get; } = Guid.Parse("{8191BD49-AC6A-476A-8411-F6C4E72475C5}");
        public static Guid SymbolsHashID { get; } = Guid.Parse("{2248D928-F387-4157-825F-D8C66D9C2256}");
        public static Guid ExtendedSymbolsID { get; } = Guid.Parse("{07A00C44-AF28-4994-A889-0B737C926643}");
        public static Guid ExtendedSymbolsHashID { get; } = Guid.Parse("{7AA4F7BD-359E-4EF8-8923-1F98FD6FAD87}");
        public static Guid CompareInfoID { get; } = Guid.Parse("{41C22963-577F-48E8-8F6F-8016138584F1}");
        public static Guid CompareInfoHashID { get; } = Guid.Parse("{60E27813-5B92-4C6C-9806-FF3CB34017B4}");
        public static Guid VersionInformationID { get; } = Guid.Parse("{8B263675-8E69-4E03-AF16-9DD6A21A761A}");
    }
}
