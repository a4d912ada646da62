using System.IO;

using AX.App;
using AX.Integrity;
using AX.Library;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.Reader
{
    /// <summary>
    /// Read <see cref="IDebugInformation"/> from .app or .lib file
    /// </summary>
    internal class DebugInformationsFileReader :
        IDebugInformationsReader
    {
        string _filePath;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="filepath">File path to get debug info from</param>
        internal DebugInformationsFileReader(string filepath)
        {
            _filePath = filepath;
        }
        /// <summary>
        /// Read debug information
        /// </summary>
        /// <returns>Return <see cref="IDebugInformation"/> implementaion object.</returns>
        public IDebugInformation Read()
        {
            // The stream is disposed after parsing; the returned DebugInformation keeps only the
            // parsed container.
            using(Stream zipStreamIn = this.getPackageStream(_filePath))
            {
                // A package without a debug-info stream yields null here and is reported as a read
                // error instead of being parsed.
                if (zipStreamIn is null)
                {
                    throw new DebugInfoReadException();
                }

                DIContainer debugInfoContainer = DIContainer.Parser.ParseFrom(zipStreamIn);

                return new DebugInformation(debugInfoContainer);
            }
        }

        /// <summary>
        /// Obtain <see cref="Stream"/> object that refers to content of binary that is stored in the content file.
        /// </summary>
        /// <returns>Returns <see cref="Stream"/> that refers to content of binary that is stored in the content file.</returns>
        private Stream getPackageStream(string filepath)
        {
            // The extension check is case-sensitive, so "X.APP" falls through to the
            // ArgumentException.
            if (filepath.EndsWith(".app"))
            {
                ZipAppPackage zapp = new ZipAppPackage(filepath, IntegrityCheck.CalculateChecksumAsByteArray);
                return zapp.TryGetDebugInfo();
            }
            else if (filepath.EndsWith(".lib"))
            {
                ZipLibrary zlib = new ZipLibrary(filepath, IntegrityCheck.CalculateChecksumAsByteArray);
                // Libraries carry their debug information as the resource "debuginfo.dat".
                return zlib.OpenResource("debuginfo.dat");
            }
            else
            {
                throw new System.ArgumentException("Filename argument is invalid, expecting .app or .lib file!", "filepath");
            }
        }
    }
}
