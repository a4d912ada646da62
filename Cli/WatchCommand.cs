using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using AX.Welrator.Debug.Reader;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.Debugging;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.Watch;
using AX.Welrator.Monitor.TUI;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// Shows the values of variables each time the PLC passes a code location, until x, Ctrl+C or the end of input.
    /// </summary>
    [Command("watch", Description = "Shows the values variables have each time the PLC passes a code location (given by --file and --line, or by --function), until x, Ctrl+C or the end of input.")]
    internal class WatchCommand : PlcCommand
    {
        [Argument(0, "expressions", "The variables to watch: symbols visible at the location (locals, Data.speed) or direct addresses (%MW4:INT).")]
        [Required]
        public string[] Expressions { get; set; }

        [Option("-f|--file", "The source file of the code location.", CommandOptionType.SingleValue)]
        public string File { get; set; }

        [Option("-l|--line", "The line of the code location in the source file.", CommandOptionType.SingleValue)]
        public int? Line { get; set; }

        [Option("--function", "The function whose first code location is watched, instead of --file and --line.", CommandOptionType.SingleValue)]
        public string Function { get; set; }

        private async Task<int> OnExecuteAsync(IConsole console)
        {
            // Exactly one form must be complete: --function, or both --file and --line. Neither
            // complete, or both complete, exits with 1. --function with only one of --file or
            // --line passes and uses the function.
            if ((Function == null) == (File == null || Line == null))
            {
                console.Error.WriteLine("Give the code location either with --file and --line or with --function.");
                return 1;
            }

            // Built before anything that can throw, so the catch can name the location in its
            // error line.
            var locationName = Function ?? $"{File}:{Line}";
            // Declared outside the try so the finally can dispose it. It stays null when
            // OpenSession itself throws.
            OmsSession session = null;
            try
            {
                session = OpenSession();
                var debugInformation = new DebugInformationsPlcReader(session).Read();
                var location = Function != null
                    ? debugInformation.ResolveSourceLocationForFunction(Function)
                    : debugInformation.ResolveSourceLocationForFile(File, Line.Value);

                // Disposed at the end of the try block, so before the finally disposes the OMS
                // session it was built on.
                using var debugSession = new DebugSession(session, debugInformation, session.ExploreBlocks(), OnResult);
                var command = new WatchAddCommand(debugSession.Watch, location, Expressions);
                debugSession.WatchAddCommands.Add(command);
                ConsoleOutput.WriteCommandStart("Watch values");
                command.JobId = debugSession.Watch.InstallJobOnPlc(
                    new List<WatchPointDefinition> { new WatchPointDefinition(command.VariableNames, command.Location) });

                // Results arrive through OnResult while this waits. The job runs until x, Ctrl+C
                // or the end of input.
                await new ConsoleQuitTask().WaitForQuitKey();
                ConsoleOutput.WriteCommandEnd("Watch values");
                return 0;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // Joins the whole inner chain: "A" with inner "B" with inner "C" gives "A: B: C".
                for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    message += ": " + inner.Message;
                }

                ConsoleOutput.WriteWatchError(locationName, message);
                return 1;
            }
            finally
            {
                session?.Dispose();
            }
        }

        private static void OnResult(object sender, IInterpretedWatchResult result)
        {
            // One interpreted result can hold several watch point results, and each is printed on
            // its own.
            foreach (var watchPointResult in result.GetDTO())
            {
                ConsoleOutput.WriteWatchResult(watchPointResult);
            }
        }
    }
}
