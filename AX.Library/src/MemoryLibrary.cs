/*
 * Holds each library resource as a byte array keyed by its relative path and serves it back as a
 * new memory stream. Metadata and the library id are parsed from the library.json resource on
 * every request, and symbol information from symbols.dat or symbols.json. When a checksum function
 * is supplied, reads through OpenResource go through PackageIntegrity, while
 * IIntegrityAccess.TryGetStream hands out the raw bytes. ZipLibrary fills an instance through
 * CreateResource.
 */
using System.Collections.Generic;
using System.IO;
using AX.Integrity;
using AX.Languages.Iec.Symbols.V1;
using AX.Library.Meta;
using AX.Target.Builder.Itf;
using JetBrains.Annotations;
using SemanticVersioning;


namespace AX.Library
{
    /// <summary>
    /// A library that stores all of its content in memory.
    /// Useful for unit tests, for instance.
    /// </summary>
    public sealed class MemoryLibrary : ILibraryReader, ILibrary, AX.Target.Builder.Itf.ILibrary, IIntegrityAccess
    {
        /// <summary>
        /// Keys are resource paths as given, compared case-sensitively by the default string
        /// comparer; writing an existing key replaces its bytes.
        /// </summary>
        [NotNull]
        private IDictionary<string, byte[]> Buffers { get; } = new Dictionary<string, byte[]>();

        [CanBeNull]
        private PackageIntegrity PackageIntegrity { get; }


        /// <summary>
        /// Reparses library.json on each access, and throws LibraryException if that resource has
        /// not been created yet.
        /// </summary>
        public LibraryId Id => GetMetaInfo().LibraryId;


        public ILibraryReader GetReader() => this;


        /// <summary>
        /// Starts empty, so Id and GetMetaInfo fail until library.json is added with
        /// CreateResource.
        /// </summary>
        public MemoryLibrary([CanBeNull] ComputeChecksum computeChecksum = null)
        {
            if (computeChecksum != null)
            {
                PackageIntegrity = new PackageIntegrity(this, computeChecksum);
            }
        }
        
        public MemoryLibrary(in LibraryId libraryId, [CanBeNull] ComputeChecksum computeChecksum = null)
        {
            // Create library.json before computing package integrity.
            var meta = new LibraryMeta(
                metaVersion: LibraryMeta.Current,
                frontendVersion: LibraryMeta.CurrentFrontendVersion,
                libraryId: libraryId,
                dependentLibraries: new LibraryId[0],
                generatorVersion: new Version(0, 0, 1));

            // MetaWriter writes straight to the underlying memory stream, bypassing the
            // StreamWriter's buffer.
            CreateResource("library.json", w => MetaWriter.Write(w.BaseStream, meta));

            if (computeChecksum != null)
            {
                PackageIntegrity = new PackageIntegrity(this, computeChecksum);
            }
        }


        public LibraryMeta GetMetaInfo()
        {
            using (var stream = OpenResource("library.json"))
            {
                return MetaReader.Read(stream);
            }
        }


        public AX.Languages.Iec.Symbols.V1.SymbolInfo GetSymbolInfo()
        {
            // The binary symbols.dat wins when both files exist; if neither exists, OpenResource
            // throws LibraryException.
            using (var stream = Buffers.ContainsKey("symbols.dat") ? OpenResource("symbols.dat") : OpenResource("symbols.json"))
            {
                return Buffers.ContainsKey("symbols.dat") ? SymbolInfo.SymbolInfoReader.ReadBinary(stream) : SymbolInfo.SymbolInfoReader.ReadJson(stream);
            }
        }


        public void CreateResource([NotNull] string libraryResource, [NotNull] System.Action<StreamWriter> writer)
        {
            if (libraryResource == null)
            {
                throw new System.ArgumentNullException(nameof(libraryResource));
            }

            if (writer == null)
            {
                throw new System.ArgumentNullException(nameof(writer));
            }

            // Rejects rooted names, such as one starting with a directory separator, before the
            // callback runs.
            if (System.IO.Path.IsPathRooted(libraryResource))
            {
                throw new LibraryException("Cannot write library content with absolute resource identifier");
            }

            using (var stream = new System.IO.MemoryStream())
            {
                // Use memory stream.
                using (var streamWriter = new System.IO.StreamWriter(stream))
                {
                    // Disposing the StreamWriter at the end of this block flushes its buffered
                    // text into the memory stream before ToArray copies it out.
                    // MemoryStream.ToArray still works after the writer has closed the stream.
                    writer(streamWriter);
                }

                // Save buffer.
                Buffers[libraryResource] = stream.ToArray();
            }
        }


        string AX.Target.Builder.Itf.ILibrary.Name => Id.Name;


        Stream AX.Target.Builder.Itf.ILibrary.OpenResource(string libraryResource)
        {
            if (libraryResource == null)
            {
                throw new System.ArgumentNullException(nameof(libraryResource));
            }

            if (System.IO.Path.IsPathRooted(libraryResource))
            {
                throw new LibraryException("Cannot access library content with absolute resource identifier");
            }

            // A missing resource yields null here; the public OpenResource turns that into a
            // LibraryException.
            if (!Buffers.TryGetValue(libraryResource, out var buffer))
            {
                return null;
            }

            var stream = new System.IO.MemoryStream(buffer);
            if (PackageIntegrity != null)
            {
                // With integrity configured, the caller gets a checked stream for this resource
                // name instead of the raw one.
                return PackageIntegrity.GetCheckedStream(libraryResource, stream);
            }

            return stream;
        }


        public Stream OpenResource(string libraryResource) => ((AX.Target.Builder.Itf.ILibrary) this).OpenResource(libraryResource) ?? throw new LibraryException($"Resource \"{libraryResource}\" not found in library.");


        Stream IIntegrityAccess.TryGetStream(string resourceName)
        {
            if (resourceName == null)
            {
                throw new System.ArgumentNullException(nameof(resourceName));
            }

            if (!Buffers.TryGetValue(resourceName, out var buffer))
            {
                return null;
            }

            // Raw access without the integrity wrapper, returning null for unknown names.
            return new System.IO.MemoryStream(buffer);
        }
    }
}
