using System;
using System.ComponentModel.DataAnnotations;
using AX.Welrator.Debug;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.Output.Formatting;
using AX.Welrator.Monitor.TUI;
using McMaster.Extensions.CommandLineUtils;
using AllowedValuesAttribute = McMaster.Extensions.CommandLineUtils.AllowedValuesAttribute;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// Shows the live values of access expressions on a PLC until x, Ctrl+C or the end of input.
    /// </summary>
    [Command("monitor", Description = "Shows the live values of variables on a PLC until x, Ctrl+C or the end of input.")]
    internal class MonitorCommand : PlcCommand
    {
        [Argument(0, "expressions", "Symbol paths (Data.speed, Data.arr[1,*]) or direct addresses (%MW4:INT, %IX0.1:BOOL).")]
        [Required]
        public string[] Expressions { get; set; }

        [Option("-f|--format", "Output format: human or json.", CommandOptionType.SingleValue)]
        [AllowedValues("human", "json")]
        public string Format { get; set; } = "human";

        private int OnExecute()
        {
            // These are process-wide settings, saved to be restored in finally.
            var (writer, formatter) = (ConsoleOutput.Writer, ConsoleOutput.Formatter);
            ConsoleOutput.Formatter = OutputFormatterFactory.GetFormatter(Format == "json" ? OutputFormats.Json : OutputFormats.HumanReadable);
            // Human output is redrawn in place on a console.
            using var section = Format == "human" && !Console.IsOutputRedirected ? new ConsoleOverrideSection() : null;
            if (section != null)
            {
                // All output goes into the section so it can be redrawn in place.
                ConsoleOutput.Writer = section.WriteLine;
            }

            OmsSession session = null;
            try
            {
                session = OpenSession();
                new MonitorCommandLineLogic(FakeAPI.GetMonitor(session), new ConsoleResultHandler(session)).RunMonitoring(Expressions);
                return 0;
            }
            catch (Exception ex)
            {
                ConsoleOutput.WriteHandledCommandError("Monitor values", ex);
                return 1;
            }
            finally
            {
                // Restored here, before the section is disposed at the end of the method.
                session?.Dispose();
                (ConsoleOutput.Writer, ConsoleOutput.Formatter) = (writer, formatter);
            }
        }
    }
}
