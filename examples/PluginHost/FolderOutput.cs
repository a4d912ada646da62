using System;
using System.IO;
using AX.IoAbstraction.File;

namespace AX.ST.Compiler.PluginHost
{
    /// <summary>
    /// The compiler's output: files in one folder, created when the first file is written.
    /// </summary>
    public sealed class FolderOutput : IOutput
    {
        public FolderOutput(string folder)
        {
            Folder = folder ?? throw new ArgumentNullException(nameof(folder));
        }

        public string Folder { get; }

        public Stream CreateOrOpenStream(string name, bool append, bool read)
        {
            Directory.CreateDirectory(Folder);
            var stream = new FileStream(Path.Combine(Folder, name), append ? FileMode.OpenOrCreate : FileMode.Create,
                read ? FileAccess.ReadWrite : FileAccess.Write);
            stream.Seek(0, SeekOrigin.End);
            return stream;
        }
    }
}
