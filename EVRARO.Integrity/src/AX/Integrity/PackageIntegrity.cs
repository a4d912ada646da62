/*
 * Verifies package resources against a checksum manifest before handing them out. On the first
 * GetCheckedStream call, the manifest is read through IIntegrityAccess; it is a JSON object that
 * maps resource names to hex checksums. The manifest is itself checked against a separate hash
 * file using the built-in HMAC checksum, and the parsed map is then cached. Each resource is
 * hashed with the Strategy given to the constructor and compared to its manifest entry. A failure
 * at any stage raises IntegrityException.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using JetBrains.Annotations;

namespace AX.Integrity
{
    /// <summary>
    /// Returns raw checksum bytes, which CheckStream turns into uppercase hex before comparing.
    /// </summary>
    public delegate byte[] ComputeChecksum(byte[] data);

    [PublicAPI]
    public class PackageIntegrity
    {
        [JetBrains.Annotations.NotNull]
        public const string IntegrityInfoFileName = "integrityhashes";
        [JetBrains.Annotations.NotNull]
        public const string IntegrityInfoFileNameHashFile = "integrityhashes.hash";

        [JetBrains.Annotations.NotNull]
        private IIntegrityAccess IntegrityAccess { get; }
        [JetBrains.Annotations.CanBeNull]
        private IDictionary<string, string> IntegrityInfos { get; set; }
        [JetBrains.Annotations.CanBeNull]
        private string IntegrityInfosHashOfHash { get; set; }

        [JetBrains.Annotations.NotNull]
        private ComputeChecksum Strategy { get; }

        public PackageIntegrity([JetBrains.Annotations.NotNull] IIntegrityAccess integrityAccess, [JetBrains.Annotations.NotNull] ComputeChecksum strategy)
        {
            IntegrityAccess = integrityAccess ?? throw new System.ArgumentNullException(nameof(integrityAccess));
            Strategy = strategy ?? throw new System.ArgumentNullException(nameof(strategy));
        }

        [JetBrains.Annotations.NotNull]
        public Stream GetCheckedStream([JetBrains.Annotations.NotNull] string resource, [JetBrains.Annotations.NotNull] Stream content)
        {
            if (resource == null)
                throw new System.ArgumentNullException(nameof(resource));
            if (content == null)
                throw new System.ArgumentNullException(nameof(content));

            // Loads and verifies the manifest once, and later calls reuse the cached map.
            if (IntegrityInfos is null)
                InitializeIntegrityInfos();

            // Names are matched with the dictionary's default case-sensitive string comparison.
            if (!IntegrityInfos.ContainsKey(resource))
                throw new IntegrityException("Package file '" + resource + "' misses integrity info.");

            MemoryStream ms = new MemoryStream();
            // Copies from the stream's current position to its end, and the returned stream is a
            // new one starting at position zero.
            content.CopyTo(ms);
            var (integrityCheckOK, checkedStream) = IntegrityCheck.CheckStream(ms.ToArray(), IntegrityInfos[resource], Strategy);
            if (!integrityCheckOK)
                throw new IntegrityException("Package file '" + resource + "' failed integrity check.");

            return checkedStream!;
        }

        private void InitializeIntegrityInfos()
        {
            using (var checksums = IntegrityAccess.TryGetStream(IntegrityInfoFileName))
            {
                if (checksums != null)
                {
                    MemoryStream ms = new MemoryStream();
                    checksums.CopyTo(ms);
                    var checkSumsBytes = ms.ToArray();
                    IntegrityInfos = LoadIntegrityInfos(checkSumsBytes);
                    IntegrityInfosHashOfHash = IntegrityCheck.CalculateChecksumAsHexByteString(checkSumsBytes);
                }
            }

            // Reached with a null map when the manifest resource is absent or its JSON is the
            // literal null.
            if (IntegrityInfos is null)
                throw new IntegrityException("Missing overall integrity info.");

            using (var hash = IntegrityAccess.TryGetStream(IntegrityInfoFileNameHashFile))
            {
                if (hash != null)
                {
                    var hashAsString = new StreamReader(hash).ReadToEnd();
                    // The hash file's full text must equal the digest exactly, so extra whitespace
                    // or lowercase hex fails the check.
                    if (hashAsString != IntegrityInfosHashOfHash)
                    {
                        IntegrityInfos = null;
                        throw new IntegrityException($"Integrity file '{IntegrityInfoFileNameHashFile}' failed overall integrity check.");
                    }
                }
                else
                {
                    IntegrityInfos = null;
                    throw new IntegrityException($"Integrity file '{IntegrityInfoFileNameHashFile}' missing.");
                }
            }
        }

        /// <summary>
        /// Loads the integrity info from the specified bytes
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private static Dictionary<string, string> LoadIntegrityInfos([JetBrains.Annotations.NotNull] byte[] bytes)
        {
            try
            {
                return JsonSerializer.Deserialize<Dictionary<string, string>>(bytes);
            }
            catch(JsonException)
            {
                // Malformed JSON is reported as an integrity failure rather than a parse error.
                throw new IntegrityException("Failed to load integrity info.");
            }
        }
    }
}
