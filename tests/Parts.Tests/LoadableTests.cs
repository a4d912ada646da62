using System.Collections.Generic;
using System.IO;
using System.Text;
using AX.Welrator.Loadable;
using AX.Welrator.Loadable.Format;
using Xunit;

namespace Parts.Tests
{
    public class LoadableTests
    {
        private static LoadableSet MakeSet() => new LoadableSet(
            new List<Block>
            {
                new Function("Main", 1, "Main.bin", 16, 42, new List<Callee>(), new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 }),
                new DataBlock("Data", 2, 43, new Realm[0]),
            },
            new DebugSymbols("debuginfo.dat", new byte[] { 9, 9 }),
            new ProducerAssemblyVersion("test", typeof(FactAttribute).Assembly));

        [Fact]
        public void WrittenSetReadsBack()
        {
            // A fresh subdirectory is used because the read set reports the file's directory as
            // its load location.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "loadable.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            WelratorLoadableWriter.Write(file, MakeSet());

            var read = WelratorLoadableReader.Read(file);

            // Blocks come back in the order written, with their concrete types.
            Assert.Equal(new[] { "Main", "Data" }, read.Blocks.ConvertAll(b => b.BlockName));
            Assert.IsType<Function>(read.Blocks[0]);
            Assert.Equal(2u, read.Blocks[1].BlockNumber);
            Assert.Equal("debuginfo.dat", read.ExtendedDebugSymbols.DebugSymbolsLocation);
            Assert.Equal(Path.GetDirectoryName(file), read.LoadLocation);
        }

        [Fact]
        public void OtherFormatMajorVersionIsRefused()
        {
            var stream = new MemoryStream();
            WelratorLoadableWriter.Write(stream, MakeSet());
            // The writer stamps format version 0.14.0.0. Raising only the major part must make the
            // reader refuse the file.
            var json = Encoding.UTF8.GetString(stream.ToArray()).Replace("\"0.14.0.0\"", "\"1.0.0.0\"");

            Assert.Throws<LoadableFileFormatException>(() =>
                WelratorLoadableReader.Read<LoadableSet>(new MemoryStream(Encoding.UTF8.GetBytes(json))));
        }
    }
}
