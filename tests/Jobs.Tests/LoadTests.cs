using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using AX.Welrator.Cli;
using AX.Welrator.Loadable.Format;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils.ESSourceInfo;
using Google.Protobuf;
using Xunit;

namespace Jobs.Tests
{
    [Collection("Jobs")]
    public class LoadTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets an empty folder for the
        /// simulated PLC.
        /// </summary>
        public LoadTests()
        {
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        [Fact]
        public void AppIsLoadedOntoThePlc()
        {
            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));

            var plc = new PlcSession("127.0.0.1");
            var blocks = plc.Blocks();
            // Blocks come back as Data then Main, so blocks[0] below is Data.
            Assert.Equal(new[] { ("Data", 1u), ("Main", 1u) }, Array.ConvertAll(blocks, b => (PlcSession.Text(b, AttributeId.Name), PlcSession.Number(b, AttributeId.BlockNumber))));
            Assert.Equal("TGlobalVariablesDB", PlcSession.Text(plc.Explore((RuntimeId)PlcSession.Number(blocks[0], AttributeId.TypeInfo)), AttributeId.Name));
            Assert.Equal(TestApp.DebugInfo().ToByteArray(), ESSourceInfoAccessor.GetData(new ClientSessionProxy(plc), ESSourceInfoIDs.ExtendedSymbolsID));
        }

        [Fact]
        public void AppWithoutDebugInfoIsLoaded()
        {
            var app = TestApp.Make();
            // The entry is deleted after the integrity hashes were made, yet the load must still
            // succeed with both blocks.
            using (var zip = ZipFile.Open(app, ZipArchiveMode.Update))
                zip.GetEntry("debuginfo.dat").Delete();

            Assert.Equal(0, Program.Main(new[] { "load", app, "--target", "127.0.0.1" }));
            Assert.Equal(2, new PlcSession("127.0.0.1").Blocks().Length);
        }

        [Fact]
        public void AlteredAppIsRefused()
        {
            // Main.bin is replaced after its hash was taken, so the integrity check fails and load
            // returns 1.
            var app = TestApp.Make((name, data) => name == "Main.bin" ? new byte[] { 0x70, 0x07, 0x12 } : null);

            Assert.Equal(1, Program.Main(new[] { "load", app, "--target", "127.0.0.1" }));
        }

        [Fact]
        public void OrganizationBlockWithUnsignedTaskIsRefused()
        {
            var cycle = new OrganizationBlock("Cycle", 1, "Main.bin", 3, 44, new List<Callee>(), new byte[] { 1 }, new byte[] { 2 }, new byte[8],
                new OrganizationBlockConfiguration("ProgramCycle", new[] { "s7:task-v0:BlockClassRid=1,EventClassRid=2" }, new ConfigurationParameter[0]));

            // The whole load is refused: not even Main or Data remains on the PLC.
            Assert.Equal(1, Program.Main(new[] { "load", TestApp.Make(null, cycle), "--target", "127.0.0.1" }));
            Assert.Empty(new PlcSession("127.0.0.1").Blocks());
        }
    }
}
