using System.IO;
using System.IO.Compression;
using AX.Integrity;
using AX.Languages.Iec.Symbols.Serialization;
using AX.Languages.Iec.Symbols.V1;
using AX.Library;
using AX.Library.Meta;
using AX.Library.SymbolInfo;
using Google.Protobuf;
using Xunit;
using Version = SemanticVersioning.Version;

namespace DebugInfo.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// This builds a new message on each call. Protobuf messages compare by value, so a fresh
        /// instance must equal the one read back.
        /// </summary>
        private static SymbolInfo Symbols(int major = 1)
        {
            var info = new SymbolInfo { Version = new SemanticVersion { Major = major } };
            info.Namespaces.Add(new Namespace { Name = "Plant" });
            var point = new StructTypeDeclaration { BaseAttributes = new BaseAttributes { Name = "Point" } };
            point.Fields.Add(new Field
            {
                BaseAttributes = new BaseAttributes { Name = "x" },
                Type = new TypeInfo { SymbolicTypeRef = new SymbolicRef { Name = "INT" } },
            });
            info.TypeDeclarations.Add(new Type { StructType = point });
            return info;
        }

        [Fact]
        public void SymbolInfoRoundTripsThroughJsonAndBinary()
        {
            var json = new MemoryStream();
            Json.Write(Symbols(), json);
            json.Position = 0;
            Assert.Equal(Symbols(), Json.Read(json));

            Assert.Equal(Symbols(), SymbolInfoReader.ReadBinary(new MemoryStream(Symbols().ToByteArray())));
        }

        [Fact]
        public void SymbolInfoOfNewerMajorVersionIsRejected()
        {
            // Major version 2 is refused, while version 1 above is read.
            Assert.Throws<LibraryException>(() => SymbolInfoReader.ReadBinary(new MemoryStream(Symbols(2).ToByteArray())));
        }

        private static MemoryStream Lib()
        {
            var zip = new MemoryStream();
            // leaveOpen keeps the MemoryStream usable after the archive is disposed, which is when
            // the zip is finished. Position is then reset for the reader.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, leaveOpen: true))
            {
                var id = new LibraryId("plant", new Version(1, 2, 3));
                using (var s = archive.CreateEntry("library.json").Open())
                {
                    MetaWriter.Write(s, new LibraryMeta(LibraryMeta.Current, LibraryMeta.CurrentFrontendVersion, id, new LibraryId[0], new Version(0, 0, 1)));
                }
                using (var s = archive.CreateEntry("symbols.json").Open())
                {
                    Json.Write(Symbols(), s);
                }
                using (var s = archive.CreateEntry("debuginfo.dat").Open())
                {
                    s.Write(new byte[] { 1, 2, 3 });
                }
            }
            zip.Position = 0;
            return zip;
        }

        [Fact]
        public void ZipLibraryReadsMetaSymbolsAndResourcesThroughProvider()
        {
            var provider = new DefaultLibraryProvider();
            provider.RegisterLibrary(new ZipLibrary(Lib(), null));

            // The id is written as "plant" but opened as "Plant", so the provider must match names
            // regardless of case.
            var reader = provider.OpenLibrary(new LibraryId("Plant", new Version(1, 2, 3)));
            Assert.Equal("plant", reader.GetMetaInfo().LibraryId.Name);
            Assert.Equal(Symbols(), reader.GetSymbolInfo());
            Assert.Equal(new byte[] { 1, 2, 3 }, ((MemoryStream)reader.OpenResource("debuginfo.dat")).ToArray());
            Assert.Throws<LibraryException>(() => reader.OpenResource("missing"));
        }

        [Fact]
        public void ZipLibraryWithoutIntegrityInfoIsRejected()
        {
            // Lib writes no integrity files. Once a checksum function is given, opening a resource
            // fails; with null, as above, it succeeds.
            Assert.Throws<IntegrityException>(() => new ZipLibrary(Lib(), IntegrityCheck.CalculateChecksumAsByteArray).OpenResource("debuginfo.dat"));
        }
    }
}
