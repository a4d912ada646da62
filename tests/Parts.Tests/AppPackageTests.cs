using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using AX.App;
using AX.App.Meta;
using AX.Integrity;
using Xunit;
using Version = SemanticVersioning.Version;

namespace Parts.Tests
{
    public class AppPackageTests
    {
        /// <summary>
        /// A zip with app.json and one resource, and integrity hashes made with EVRARO.Integrity's own functions.
        /// </summary>
        internal static string MakePackage(Func<string, byte[], byte[]> tamper = null)
        {
            var meta = new MemoryStream();
            AppMetaWriter.Write(meta, new AppMeta(AppMeta.Current, "demo", new Version(1, 2, 3), new Version(0, 9, 0)));
            var files = new Dictionary<string, byte[]>
            {
                ["app.json"] = meta.ToArray(),
                ["loadable.json"] = Encoding.UTF8.GetBytes("{}"),
            };
            // Hashes are taken from the untampered bytes, so any later change by tamper shows up
            // as a mismatch.
            var hashes = new Dictionary<string, string>();
            foreach (var (name, data) in files)
                hashes[name] = IntegrityCheck.CalculateChecksumAsHexByteString(data);
            var hashesBytes = JsonSerializer.SerializeToUtf8Bytes(hashes);
            // The hash list is itself covered by one more file holding its hash.
            files[PackageIntegrity.IntegrityInfoFileName] = hashesBytes;
            files[PackageIntegrity.IntegrityInfoFileNameHashFile] = Encoding.UTF8.GetBytes(IntegrityCheck.CalculateChecksumAsHexByteString(hashesBytes));

            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".app");
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var (name, data) in files)
            {
                using var entry = zip.CreateEntry(name).Open();
                // A null from tamper keeps the original bytes.
                entry.Write(tamper?.Invoke(name, data) ?? data);
            }
            return path;
        }

        [Fact]
        public void MetaAndResourceAreRead()
        {
            using var app = new ZipAppPackage(MakePackage(), IntegrityCheck.CalculateChecksumAsByteArray);

            var meta = app.GetMeta();
            Assert.Equal("demo", meta.Name);
            Assert.Equal(new Version(1, 2, 3), meta.Version);
            Assert.Equal("{}", new StreamReader(app.TryGetLoadable()).ReadToEnd());
            // The package has no debug info entry, so the result is null rather than an exception.
            Assert.Null(app.TryGetDebugInfo());
        }

        [Fact]
        public void LockedPackageCannotBeLockedAgain()
        {
            var path = MakePackage();
            // Both handles open the same file. No checksum function is passed, since no content is
            // verified here.
            using var first = new ZipAppPackage(path, null);
            using var second = new ZipAppPackage(path, null);
            first.Lock();

            // While the first handle holds the lock, the second must fail to take it.
            Assert.ThrowsAny<Exception>(() => second.Lock());
            Assert.Equal("demo", first.GetMeta().Name);
        }

        [Fact]
        public void AlteredByteFailsTheIntegrityCheck()
        {
            var path = MakePackage((name, data) =>
            {
                if (name != "loadable.json") return null;
                var altered = (byte[])data.Clone();
                // Flipping the lowest bit of the first byte is enough to change the hash.
                altered[0] ^= 1;
                return altered;
            });
            using var app = new ZipAppPackage(path, IntegrityCheck.CalculateChecksumAsByteArray);

            // app.json is intact and still readable. Only the altered entry fails, and only when
            // it is opened.
            Assert.Equal("demo", app.GetMeta().Name);
            Assert.Throws<IntegrityException>(() => app.TryGetLoadable());
        }
    }
}
