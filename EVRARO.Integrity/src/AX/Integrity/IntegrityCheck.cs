/*
 * Computes and compares hex checksums for package content. CheckStream hashes the bytes with a
 * supplied ComputeChecksum delegate or, when none is given, with HMAC-SHA256 under a key derived
 * from MacKey. It hands back a fresh stream over the bytes only when the resulting uppercase hex
 * text matches the expected value.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace AX.Integrity
{
    public static class IntegrityCheck
    {
        /// <summary>
        /// The comparison is ordinal and case-sensitive, so expected values must use the same
        /// uppercase hex that Bytes2HexByteString produces. On a mismatch the returned stream is
        /// null.
        /// </summary>
        public static (bool ok, Stream checkedStream) CheckStream([JetBrains.Annotations.NotNull] byte[] content, [JetBrains.Annotations.NotNull] string expectedIntegrityInfo, [JetBrains.Annotations.CanBeNull] ComputeChecksum computeChecksum)
        {
            string effectiveChecksum = computeChecksum is null 
                ? CalculateChecksumAsHexByteString(content) 
                : Bytes2HexByteString(computeChecksum(content));

            var ok = expectedIntegrityInfo.Length == effectiveChecksum.Length && expectedIntegrityInfo == effectiveChecksum;
            var checkedStream = ok ? new MemoryStream(content) : null;
            return (ok, checkedStream);
        }

        public static string CalculateChecksumAsHexByteString(byte[] bytes)
        {
            return Bytes2HexByteString(CalculateChecksumAsByteArray(bytes));
        }

        public static string Bytes2HexByteString([JetBrains.Annotations.NotNull] byte[] checksum)
        {
            if (checksum == null)
                throw new ArgumentNullException(nameof(checksum));
            // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF", and an
            // empty array gives an empty string.
            return string.Join(string.Empty, checksum.Select(h => h.ToString("X2")));
        }

        [JetBrains.Annotations.NotNull]
        private static byte[] MacKey { get; } =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            , 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            , 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            , 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        public static byte[] CalculateChecksumAsByteArray([JetBrains.Annotations.NotNull] byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));

            byte[] GetKey()
            {
                // Works on a copy so the shared static MacKey array is never altered.
                var key = new byte[MacKey.Length];
                Array.Copy(MacKey, key, MacKey.Length);
                byte IVEncoding = 0x42;
                // Each byte is XORed with a counter that starts at 0x42 and rises by one per
                // index, and then the whole array is reversed.
                for (int i = 0; i < key.Length; i++)
                    key[i] ^= IVEncoding++;
                Array.Reverse(key);
                return key;
            }

            using var hashMaker = new HMACSHA256(GetKey());
            return hashMaker.ComputeHash(bytes);
        }
    }
}
