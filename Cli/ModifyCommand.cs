using System;
using System.ComponentModel.DataAnnotations;
using AX.Welrator.Debug;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.Output;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// J3: writes one value of a symbol or direct address on a PLC, once.
    /// </summary>
    [Command("modify", Description = "Writes one value on a PLC, once.")]
    internal class ModifyCommand
    {
        private const string JobName = "Modify value";

        [Argument(0, "expression", "A symbol path (Data.speed) or a direct address (%MW4:INT).")]
        [Required]
        public string Expression { get; set; }

        [Argument(1, "value", "The value to write.")]
        [Required]
        public string Value { get; set; }

        [Option("-t|--target", "The address of the PLC.", CommandOptionType.SingleValue)]
        [Required]
        public string Target { get; set; }

        private int OnExecute()
        {
            var session = new OmsSession();
            try
            {
                ConsoleOutput.WriteCommandStart(JobName);
                session.Connect(Target);
                session.VerifyPlcSupport();
                new ModifyCommandLineLogic(session, FakeAPI.GetModify(session)).ModifySymbol(Expression, Value);
                ConsoleOutput.WriteCommandEnd(JobName);
                return 0;
            }
            catch (Exception e)
            {
                ConsoleOutput.WriteHandledCommandError(JobName, e);
                return 1;
            }
            finally
            {
                session.Dispose();
            }
        }
    }
}
