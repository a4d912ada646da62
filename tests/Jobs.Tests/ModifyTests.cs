using System;
using System.IO;
using AX.Welrator.Cli;
using PlcStandIn;
using Xunit;

namespace Jobs.Tests
{
    [Collection("Jobs")]
    public class ModifyTests
    {
        /// <summary>
        /// Each test starts from a freshly loaded app in its own PLC folder.
        /// </summary>
        public ModifyTests()
        {
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));
        }

        [Theory]
        [InlineData("Data.speed", "-42", "\"Value\":\"-42\"")]
        [InlineData("%IX0.1:BOOL", "true", "\"Value\":\"TRUE\"")]
        public void ValueIsWrittenAndReadBackThroughTheMonitor(string expression, string value, string shown)
        {
            var (exit, output) = MonitorTests.Run("Completed", "modify", expression, value, "--target", "127.0.0.1");
            Assert.Equal((0, true), (exit, output.Contains("Completed")));

            (exit, output) = MonitorTests.Run(shown, "monitor", expression, "--target", "127.0.0.1", "--format", "json");
            Assert.Equal((0, true), (exit, output.Contains(shown)));
            // Each run must remove its TIS job from the PLC.
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }

        [Fact]
        public void ValueThatDoesNotFitStringAndUnknownSymbolAreRefusedAndNothingWritten()
        {
            var plc = SimulatedPlc.Open("127.0.0.1");
            // speed starts as 0x012C = 300. The check at the end proves that none of the refused
            // writes touched it.
            plc.WriteMemory(SimulatedPlc.DataBlockRid | 1, 0, new byte[] { 0x01, 0x2C });

            foreach (var (expression, value, error) in new[]
                     {
                         ("Data.speed", "40000", "Value was either too large or too small for an Int16"),
                         ("Data.name", "x", "Type not supported"),
                         ("Data.nope", "1", "UnknownSymbol"),
                     })
            {
                var (exit, output) = MonitorTests.Run("Error", "modify", expression, value, "--target", "127.0.0.1");
                Assert.Equal((1, true), (exit, output.Contains(error)));
            }

            // Bytes 0–1 still hold speed, and bytes 2–3, the start of name, are still zero.
            Assert.Equal(new byte[] { 0x01, 0x2C, 0, 0 }, plc.ReadMemory(SimulatedPlc.DataBlockRid | 1, 0, 4));
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }
    }
}
