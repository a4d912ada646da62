using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using AX.Welrator.Debug.Reader;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.PlcCommands;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// Writes one value of a symbol or direct address on a PLC, once.
    /// </summary>
    [Command("modify", Description = "Writes one value on a PLC, once.", UnrecognizedArgumentHandling = UnrecognizedArgumentHandling.CollectAndContinue)]
    internal class ModifyCommand : PlcCommand
    {
        private const string JobName = "Modify value";

        [Argument(0, "expression", "A symbol path (Data.speed) or a direct address (%MW4:INT).")]
        [Required]
        public string Expression { get; set; }

        [Argument(1, "value", "The value to write.")]
        public string Value { get; set; }

        /// <summary>
        /// What the parser did not know: a negative value (-42) is taken for an option and left here.
        /// </summary>
        public string[] RemainingArguments { get; set; }

        private int OnExecute(CommandLineApplication app)
        {
            // Value and leftovers together must hold exactly one value: for "modify Data.x -42",
            // Value is null and -42 arrives as a leftover.
            var values = new[] { Value }.Concat(RemainingArguments).Where(value => value != null).ToArray();
            if (values.Length != 1)
            {
                // Reported as a parsing error, naming the second value when there are too many.
                throw new CommandParsingException(app, values.Length == 0 ? "The value field is required." : $"Unrecognized option or argument '{values[1]}'");
            }

            // Declared outside the try so the session is disposed even when reading the debug
            // information fails.
            OmsSession session = null;
            try
            {
                session = OpenSession();
                // Debug information and block list are read from the PLC before the start message,
                // and their failures are reported like any other.
                var modify = new Modify(session, new DebugInformationsPlcReader(session).Read(), session.ExploreBlocks());
                ConsoleOutput.WriteCommandStart(JobName);
                new ModifyCommandLineLogic(session, modify).ModifySymbol(Expression, values[0]);
                ConsoleOutput.WriteCommandEnd(JobName);
                return 0;
            }
            catch (Exception ex)
            {
                ConsoleOutput.WriteHandledCommandError(JobName, ex);
                return 1;
            }
            finally
            {
                session?.Dispose();
            }
        }
    }
}
