using System;
using System.ComponentModel.DataAnnotations;
using AX.Welrator.Debug.Reader;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.PlcCommands;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// J3: writes one value of a symbol or direct address on a PLC, once.
    /// </summary>
    [Command("modify", Description = "Writes one value on a PLC, once.")]
    internal class ModifyCommand : PlcCommand
    {
        private const string JobName = "Modify value";

        [Argument(0, "expression", "A symbol path (Data.speed) or a direct address (%MW4:INT).")]
        [Required]
        public string Expression { get; set; }

        [Argument(1, "value", "The value to write.")]
        [Required]
        public string Value { get; set; }

        private int OnExecute()
        {
            OmsSession session = null;
            try
            {
                session = OpenSession();
                var modify = new Modify(session, new DebugInformationsPlcReader(session).Read(), session.ExploreBlocks());
                ConsoleOutput.WriteCommandStart(JobName);
                new ModifyCommandLineLogic(session, modify).ModifySymbol(Expression, Value);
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
