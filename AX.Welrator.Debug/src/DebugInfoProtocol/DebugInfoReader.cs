/*
 * Loads a debug info container from disk or from memory, checking its integrity with the hash
 * source before parsing. A directory path is taken to hold a file named debuginfo.dat.
 */
using System;
using System.Buffers;
using System.IO;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class DebugInfoReader
    {
        private readonly IntegrityHashSource _hashSource;

        /// <summary>
        /// Creates a new <see cref="DebugInfoReader"/>.
        /// </summary>
        /// <param name="hashSource">The hash provider to detect changes of the source file before parsing</param>
        public DebugInfoReader(IntegrityHashSource hashSource)
        {
            _hashSource = hashSource;
        }
        public DIContainer Read(string filepath)
        {
            var debugInfoFilepath = filepath;

            if (new DirectoryInfo(filepath).Exists)
            {
                debugInfoFilepath = Path.Combine(debugInfoFilepath, @"debuginfo.dat");
            }

            using var stream = File.OpenRead(debugInfoFilepath);

            // The check hashes from the start of the stream and then restores its position, so
            // parsing begins where the file was opened.
            _hashSource.VerifyHash(debugInfoFilepath, stream);

            return DIContainer.Parser.ParseFrom(stream);
        }

        public DIContainer Read(ReadOnlyMemory<byte> inputData)
        {
            // With verification on, this call always throws, so in-memory input is only parsed
            // when hashes are not checked.
            _hashSource.VerifyHash(inputData);

            return DIContainer.Parser.ParseFrom(new ReadOnlySequence<byte>(inputData));
        }
    }
}
