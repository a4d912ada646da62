/*
 * Computes an HMAC-SHA256 of a stream's contents. The key is derived from a fixed byte array.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal class StreamHasher {
        private static byte[] MacKey { get; } = new byte[64] /* key placeholder */;

        public byte[] ComputeHash(Stream stream) {
            if (stream == null) {
                throw new ArgumentNullException(nameof (stream));
            }

            using var hmacAlg = new HMACSHA256(Unslar(MacKey));
            return hmacAlg.ComputeHash(stream);
        }

        /// <summary>
        /// Copies the input to a stack buffer and XORs each byte with a counter that starts at 66
        /// and goes up by one per byte. It then reverses the buffer and returns it as a new array.
        /// </summary>
        private byte[] Unslar(ReadOnlySpan<byte> pica) {
            Span<byte> s = stackalloc byte[pica.Length];

            pica.CopyTo(s);

            byte sal = 66;
            for (var i = 0; i < s.Length; i++) {
                s[i] = (byte)(s[i] ^ sal++);
            }

            s.Reverse();

            return s.ToArray();
        }
    }
}
