/*
 * Wraps a zip archive, given as a file path or an open stream. On first use of Id, GetReader or
 * OpenResource, it extracts every file entry into a MemoryLibrary held by a Lazy. All reads then
 * go to that in-memory copy, whose package integrity uses the checksum function passed here.
 * Dispose releases only a caller-supplied stream.
 */
using System;
using System.IO;
using System.IO.Compression;
using AX.Integrity;
using AX.Target.Builder.Itf;
using JetBrains.Annotations;

namespace AX.Library
{
    /// <summary>
    /// This class, on opening, extracts the zip archive in memory before opening any of its content.
    /// </summary>
    public sealed class ZipLibrary : ILibrary, AX.Target.Builder.Itf.ILibrary, IDisposable
    {
        [CanBeNull]
        private string ArchiveName { get; }


        [CanBeNull]
        private Stream ArchiveStream { get; }


        public ComputeChecksum ComputeChecksum { get; }


        [NotNull]
        private Lazy<MemoryLibrary> UnzippedLibrary { get; }


        private bool IsDisposed { get; set; }


        public ZipLibrary([NotNull] string archiveName, [CanBeNull] ComputeChecksum computeChecksum)
        {
            ArchiveName = archiveName ?? throw new ArgumentNullException(nameof(archiveName));
            ComputeChecksum = computeChecksum;            
            // The Lazy defers extraction until first access and, in its default thread-safe mode,
            // runs it once even under concurrent first access.
            UnzippedLibrary = new Lazy<MemoryLibrary>(ExtractInMemory);
        }


        public ZipLibrary([NotNull] Stream archiveStream, [CanBeNull] ComputeChecksum computeChecksum)
        {
            ArchiveStream = archiveStream ?? throw new ArgumentNullException(nameof(archiveStream));
            ComputeChecksum = computeChecksum;
            UnzippedLibrary = new Lazy<MemoryLibrary>(ExtractInMemory);
        }


        /// <summary>
        /// Triggers extraction on first use and reads the id from the extracted library.json.
        /// </summary>
        public LibraryId Id => UnzippedLibrary.Value.Id;

        
        string AX.Target.Builder.Itf.ILibrary.Name => Id.Name;


        public ILibraryReader GetReader()
        {
            CheckDisposed();
            return UnzippedLibrary.Value.GetReader();
        }


        public Stream OpenResource(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            // Returns null for a name not in the archive, as the MemoryLibrary explicit
            // implementation does.
            return ((AX.Target.Builder.Itf.ILibrary) UnzippedLibrary.Value).OpenResource(name);
        }


        [NotNull]
        private MemoryLibrary ExtractInMemory()
        {
            // Disposing a ZipArchive created from a stream this way also disposes that stream, so
            // it is closed once extraction ends.
            using (var archive = ArchiveName != null ? ZipFile.Open(ArchiveName, ZipArchiveMode.Read) : new ZipArchive(ArchiveStream, ZipArchiveMode.Read))
            {
                var library = new MemoryLibrary(ComputeChecksum);
                
                foreach (var entry in archive.Entries)
                {
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        // Skip directories.
                        continue;
                    }

                    // Resources are keyed by the entry's full path inside the archive, e.g.
                    // src/a.st, and copied byte for byte through BaseStream, bypassing text
                    // encoding.
                    library.CreateResource(entry.FullName, sw =>
                    {
                        using (var e = entry.Open())
                        {
                            e.CopyTo(sw.BaseStream);
                        }
                    });
                }

                return library;
            }
        }


        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            ArchiveStream?.Dispose();
            IsDisposed = true;
        }


        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(nameof(ZipLibrary));
            }
        }
    }
}
