using System.Text.Json;
using AX.Welrator.Monitor.Output.Formatting;
using AX.Welrator.Monitor.Output.Models;
using Xunit;

namespace Parts.Tests
{
    public class OutputTests
    {
        [Fact]
        public void WatchErrorInJsonAndHumanReadableForm()
        {
            var error = new WatchPointErrorDto("main.st:12", "No code at this line.");

            var json = JsonDocument.Parse(OutputFormatterFactory.GetFormatter(OutputFormats.Json).CreateMessage(error)).RootElement;
            // JSON output names the DTO type in ClassType.
            Assert.Equal("WatchPointErrorDto", json.GetProperty("ClassType").GetString());
            Assert.Equal("main.st:12", json.GetProperty("DebugLocationName").GetString());
            Assert.Equal("No code at this line.", json.GetProperty("ErrorMessage").GetString());

            var human = OutputFormatterFactory.GetFormatter(OutputFormats.HumanReadable).CreateMessage(error);
            // The human form spans two lines, joined by the platform's newline.
            Assert.Equal("Error - Watch - main.st:12\nError message: No code at this line.".Replace("\n", System.Environment.NewLine), human);
        }
    }
}
