using System;
using System.IO;
using AX.Welrator.Cli;
using PlcStandIn;
using Xunit;

namespace Jobs.Tests
{
    /// <summary>
    /// Tests in this collection run one at a time. That matters because the directory below is set
    /// through a process-wide environment variable.
    /// </summary>
    [Collection("Jobs")]
    public class WatchTests
    {
        public WatchTests()
        {
            // xUnit builds a new instance for each test, so each test points the simulated PLC at
            // its own empty directory.
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        [Fact]
        public void WatchPointDeliversItsLocationWithGlobalAndLocalValues()
        {
            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));
            var plc = SimulatedPlc.Open("127.0.0.1");
            // Bytes 0x01 0x2C read big-endian give 1 * 256 + 44 = 300, the value expected for
            // Data.speed.
            plc.WriteMemory(SimulatedPlc.DataBlockRid | 1, 0, new byte[] { 0x01, 0x2C });
            // Main's frame: its local count is native slot 2, at byte 16.
            plc.WriteMemory(new PlcSession("127.0.0.1").BlockRid("Main"), 16, new byte[] { 0x00, 0x07 });

            var (exit, output) = MonitorTests.Run("count", "watch", "--file", "main.st", "--line", "5", "Data.speed", "count", "--target", "127.0.0.1");

            Assert.Equal(0, exit);
            Assert.Contains("main.st:5 (Age: 0):", output);
            Assert.Contains("Data.speed -> 300", output);
            Assert.Contains("count -> 7", output);
            // The watch job must be removed once it has delivered, leaving no installed jobs.
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }

        [Fact]
        public void LineWithoutCodeAndVariableNotVisibleThereEndWithTheirMessage()
        {
            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));

            var (exit, output) = MonitorTests.Run("Error", "watch", "--file", "main.st", "--line", "6", "count", "--target", "127.0.0.1");
            Assert.Equal((1, true), (exit, output.Contains("Location for file main.st and line 6 not found!")));

            (exit, output) = MonitorTests.Run("Error", "watch", "--function", "Main", "speed", "--target", "127.0.0.1");
            // speed is not visible inside Main, so the request is left with nothing to watch.
            Assert.Equal((1, true), (exit, output.Contains("The request must contain at least one value for watching")));
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }
    }
}
