using AX.App.Meta;
using AX.Integrity;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace AX.App
{
    /// <summary>
    /// An AX.App package that wraps a zip archive.
    /// </summary>
    public sealed class ZipAppPackage : IApp, IDisposable, IIntegrityAccess
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZipAppPackage"/> class.
        /// </summary>
        /// <param name="archiveName">The name or path of the file that contains the package zip archive.</param>
        /// <param name="computeChecksum">
        /// An optional delegate to a method which computes the checksum of incoming data.
        /// The hasher which backs this method may be the algorithm computes when creating the package.
        /// </param>
        public ZipAppPackage([NotNull] string archiveName, [CanBeNull] ComputeChecksum computeChecksum)
        {
            ArchiveName = archiveName ?? throw new ArgumentNullException(nameof(archiveName));
            if (computeChecksum != null)
                PackageIntegrity = new PackageIntegrity(this, computeChecksum);
            // The archive is opened on first use, so calling Lock before then makes reads go
            // through the locked stream.
            ZipArchive = new Lazy<ZipArchive>(OpenArchive);
        }

        [NotNull] private string ArchiveName { get; }

        private IFileUnlockable lockable;

        [NotNull]
        private Lazy<ZipArchive> ZipArchive { get; }

        [CanBeNull]
        private PackageIntegrity PackageIntegrity { get; }

        private bool IsDisposed { get; set; }

        /// <summary>
        /// Returns the package meta-information.
        /// </summary>
        public AppMeta GetMeta()
        {
            using (var json = TryOpenResource("app.json"))
            {
                if (json == null) throw new AppException($"Missing 'app.json' in app package '{ArchiveName}'.");
                return AppMetaReader.Read(json);
            }
        }

        /// <summary>
        /// Gets the 'loadable.json' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the loadable or <c>null</c> if 'loadable.json' does not exist in the package.</returns>
        [CanBeNull]
        public Stream TryGetLoadable()
        {
            return TryOpenResource("loadable.json");
        }

        /// <summary>
        /// Gets the 'debuginfo.dat' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the debug information or <c>null</c> if 'debuginfo.dat' does not exist in the package.</returns>
        [CanBeNull]
        public Stream TryGetDebugInfo()
        {
            return TryOpenResource("debuginfo.dat");
        }

        /// <summary>
        /// Gets the 'symbols.dat'/'symbols.json' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the symbols.</returns>
        /// <exception cref="AppException">Symbols do not exist in the zip-archive.</exception>
        [NotNull]
        public Stream GetSymbolInfo()
        {
            return TryOpenResource("symbols.dat") ?? TryOpenResource("symbols.json")
                   ?? throw new AppException($"Missing 'symbols.dat' or 'symbols.json' in app package '{ArchiveName}'.");
        }

        /// <inheritdoc />
        public Stream TryOpenResource(string resourceName)
        {
            CheckDisposed();

            Stream strm = ZipArchive.Value.GetEntry(resourceName)?.Open();
            // Integrity checking wraps only the streams returned to callers; TryGetStream below
            // hands out raw entry streams for the checker itself.
            if (strm != null && PackageIntegrity != null)
                return PackageIntegrity.GetCheckedStream(resourceName, strm);
            return strm;
        }

        /// <inheritdoc />
        public IEnumerable<string> EnumerateResources()
        {
            CheckDisposed();

            // The query is deferred, so enumerating it after Dispose reads a disposed archive.
            return ZipArchive.Value.Entries.Select((e) => e.FullName);
        }

        Stream IIntegrityAccess.TryGetStream(string resourceName)
        {
            if (resourceName == null) throw new ArgumentNullException(nameof(resourceName));
            return ZipArchive.Value.GetEntry(resourceName)?.Open();
        }

        [NotNull]
        private ZipArchive OpenArchive()
        {
            try
            {
                // The archive is opened with leaveOpen false, so disposing it also closes the
                // lock's stream. A stream opened without a lock allows other readers.
                return new ZipArchive(lockable != null ? lockable.Stream :
                    new FileStream(ArchiveName, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, false), ZipArchiveMode.Read, false);
            }
            catch (Exception ex)
            {
                throw new AppException($"Reading from app package '{ArchiveName}' failed.", ex);
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            if (IsDisposed) return;

            // Unlocks before the archive is disposed; on Windows this closes the stream the
            // archive still reads from.
            lockable?.Unlock();

            if (ZipArchive.IsValueCreated) ZipArchive.Value.Dispose();
            IsDisposed = true;
        }

        private void CheckDisposed()
        {
            if (IsDisposed) throw new ObjectDisposedException(nameof(ZipAppPackage));
        }

        public void Lock()
        {
            // Takes effect for reads only if it runs before the archive is first opened; later
            // calls leave the already open archive on its own stream.
            lockable = Lockable.LockFile(ArchiveName);
        }
    }
}
