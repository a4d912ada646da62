using System.IO;
using JetBrains.Annotations;

namespace AX.IoAbstraction.File
{
    /// <summary>
    /// Where the compiler lets a back-end write its output files.
    /// </summary>
    [PublicAPI]
    public interface IOutput
    {
        /// <summary>
        /// Opens the named output file for writing, creating it if needed; with <paramref name="append"/> false it
        /// starts empty, with <paramref name="read"/> true it can be read back.
        /// </summary>
        [NotNull]
        Stream CreateOrOpenStream([NotNull] string name, bool append, bool read);
    }

    /// <summary>
    /// Hands a builder one stream per output name.
    /// </summary>
    [PublicAPI]
    public interface IStreamFactory
    {
        [NotNull]
        Stream Create([NotNull] string name);
    }
}
