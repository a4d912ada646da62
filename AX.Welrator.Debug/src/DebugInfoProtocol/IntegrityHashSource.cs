/*
 * Loads the expected hashes for files in one folder and checks file streams against them. The
 * constructor finds the folder from a directory or file path. It then reads a JSON map of file
 * name to hash from the package integrity file if that file exists, and otherwise reads one .hash
 * file per data file. Lookups use only a path's file name, so files with the same name in
 * different folders share an entry. With verification off, nothing is loaded and every check
 * returns without reading data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Provides information about expected hash values for files.
    /// </summary>
    class IntegrityHashSource
    {
        private readonly bool _verifyHashes;
        /// <summary>
        /// Stays null when verification is off; each method that reads it returns before doing so
        /// in that case.
        /// </summary>
        private Dictionary<string, string> _integrityHashes;

        /// <summary>
        /// Creates a new <see cref="IntegrityHashSource"/>.
        /// </summary>
        /// <param name="path">The folder or file next to which the hash-informations are stored</param>
        /// <param name="verifyHashes">if hashes are verified or not verified</param>
        public IntegrityHashSource(string? path, bool verifyHashes = true)
        {
            _verifyHashes = verifyHashes;
            if (!verifyHashes)
            {
                return;
            }

            // Checked only when verifying, so a null path is accepted when verification is off.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(nameof(path));
            }

            string hashesPath;
            string folder;

            var iFolder = new DirectoryInfo(path);
            if (iFolder.Exists)
            {
                hashesPath = Path.Combine(iFolder.FullName, AX.Integrity.PackageIntegrity.IntegrityInfoFileName);
                folder = iFolder.FullName;
            }
            else if (File.Exists(path))
            {
                var iFile = new FileInfo(path);
                hashesPath = Path.Combine(iFile.Directory.FullName, AX.Integrity.PackageIntegrity.IntegrityInfoFileName);
                folder = iFile.Directory.FullName;
            }
            else
            {
                // A path that is neither an existing directory nor an existing file is rejected.
                throw new ArgumentOutOfRangeException(nameof(path));
            }

            _integrityHashes = hashesPath != null && File.Exists(hashesPath) ? ReadHashesJson(hashesPath) : ReadOldHashes(folder);
        }

        private Dictionary<string, string> ReadHashesJson(string hashesPath)
        {
            string hashJsonText = File.ReadAllText(hashesPath);
            // The resulting dictionary uses default ordinal, case-sensitive keys, so the file name
            // passed to GetHash must match the stored name exactly.
            return JsonSerializer.Deserialize<Dictionary<string, string>>(hashJsonText);
        }

        private Dictionary<string, string> ReadOldHashes(string folder)
        {
            var directory = new DirectoryInfo(folder);
            var integrityHashes = new Dictionary<string, string>();

            //support for old hashes format:
            //  -> <filename>.hash which contains hash-string in first line
            foreach (var hashfile in directory.EnumerateFiles("*.hash"))
            {
                // A file such as debuginfo.dat.hash gives the key debuginfo.dat; the first line
                // of the file text becomes the hash.
                integrityHashes.Add(
                    hashfile.Name.Substring(0, hashfile.Name.Length - 5), //chop ".hash" extension
                    File.ReadLines(hashfile.FullName, System.Text.Encoding.ASCII).FirstOrDefault() ?? string.Empty
                    );
            }

            return integrityHashes;
        }

        /// <summary>
        /// Returns null when verification is off; otherwise a file with no entry is an error, not a
        /// skipped check.
        /// </summary>
        public string GetHash(string filepath)
        {
            if (!_verifyHashes)
            {
                return null;
            }

            var filename = Path.GetFileName(filepath);

            if (_integrityHashes.TryGetValue(filename, out string hash))
            {
                return hash;
            }
            else
            {
                throw new InvalidDataException("No hash information available: '" + filepath + "'");
            }
        }

        public void VerifyHash(string filepath, Stream inputStream)
        {
            if (!_verifyHashes)
            {
                return;
            }
            if (!inputStream.CanSeek)
            {
                throw new ArgumentOutOfRangeException(nameof(inputStream));
            }

            // The caller's position is saved and put back in finally, so the stream is left as
            // found whether the check passes or throws.
            var pos = inputStream.Position;
            try
            {
                var expectedHash = GetHash(filepath);

                inputStream.Position = 0;

                var hasher = new StreamHasher();
                var hashBytes = hasher.ComputeHash(inputStream);
                // Each byte becomes two uppercase hex digits, so bytes 0x0A, 0xFF give "0AFF"; the
                // comparison is ordinal, so a stored hash in lowercase never matches.
                var hashString = string.Join(string.Empty, hashBytes.Select((h) => h.ToString("X2")));

                if (!hashString.Equals(expectedHash))
                {
                    throw new InvalidDataException("File '" + filepath + "' integrity error. Expected hash does not match.");
                }
            }
            finally
            {
                inputStream.Position = pos;
            }
        }

        public void VerifyHash(ReadOnlyMemory<byte> inputData)
        {
            if (!_verifyHashes)
            {
                return;
            }

            // Raw memory has no file name to look up, so with verification on this always throws.
            throw new InvalidDataException("Integrity error. No hash verification possible.");
        }
    }
}
