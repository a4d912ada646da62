using System;
using System.IO;
using System.Text;
using System.Threading;
using AX.Welrator.Cli;
using AX.Welrator.Monitor.Output;
using PlcStandIn;
using Xunit;

namespace Jobs.Tests
{
    /// <summary>
    /// The job tests share the console and the simulated PLC's folder, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Jobs", DisableParallelization = true)]
    public class JobsCollection
    {
    }

    [Collection("Jobs")]
    public class MonitorTests
    {
        public MonitorTests()
        {
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        /// <summary>
        /// Runs the program with ConsoleOutput captured; its input gives "x" once the output holds waitFor.
        /// </summary>
        internal static (int Exit, string Output) Run(string waitFor, params string[] args)
        {
            // The writer may be called off the test thread, so appends take a lock. The previous
            // writer is restored in finally.
            var output = new StringBuilder();
            var seen = new ManualResetEventSlim();
            var writer = ConsoleOutput.Writer;
            ConsoleOutput.Writer = text =>
            {
                lock (output)
                    output.AppendLine(text);
                if (text.Contains(waitFor))
                    seen.Set();
            };
            // The program stops once it reads input, and QuitWhen holds that read until waitFor
            // has been seen.
            Console.SetIn(new QuitWhen(seen));
            try
            {
                var exit = Program.Main(args);
                return (exit, output.ToString());
            }
            finally
            {
                ConsoleOutput.Writer = writer;
            }
        }

        private sealed class QuitWhen : TextReader
        {
            private readonly ManualResetEventSlim _seen;

            public QuitWhen(ManualResetEventSlim seen) => _seen = seen;

            public override int Read()
            {
                // The timeout bounds a run whose output never shows waitFor; 'x' is returned
                // either way.
                _seen.Wait(TimeSpan.FromSeconds(20));
                return 'x';
            }
        }

        [Fact]
        public void MonitorShowsValuesOfDataBlockMemberAndDirectAddress()
        {
            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));
            var plc = SimulatedPlc.Open("127.0.0.1");
            plc.WriteMemory(SimulatedPlc.DataBlockRid | 1, 0, new byte[] { 0x01, 0x2C });
            // Marker bytes 4–5, read as an INT, give 0xFFF6 = -10.
            plc.WriteMemory(SimulatedPlc.MarkersRid, 4, new byte[] { 0xFF, 0xF6 });

            // Waits for -10, the value of %MW4:INT.
            var (exit, output) = Run("-10", "monitor", "Data.speed", "%MW4:INT", "--target", "127.0.0.1", "--format", "json");

            Assert.Equal(0, exit);
            Assert.Contains("300", output);
            Assert.Contains("-10", output);
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }

        [Fact]
        public void UnknownSymbolAndPlcWithoutProgramEndWithTheirMessage()
        {
            var (exit, output) = Run("Error", "monitor", "Data.speed", "--target", "127.0.0.2", "--format", "json");
            Assert.Equal((1, true), (exit, output.Contains("Could not read DebugSymbols from PLC")));

            Assert.Equal(0, Program.Main(new[] { "load", TestApp.Make(), "--target", "127.0.0.1" }));
            (exit, output) = Run("Error", "monitor", "Data.nope", "--target", "127.0.0.1", "--format", "json");
            Assert.Equal((1, true), (exit, output.Contains("No valid variables for monitoring")));
            Assert.Equal(0, new PlcSession("127.0.0.1").InstalledJobs());
        }
    }
}
