/*
 * Handles a command-line modify of a single symbol by installing a modify job on the PLC, and
 * passes all the work to the injected IModify.
 */
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor
{
    /// <summary>
    /// Holds the logic for the handling of modify-commands.
    /// </summary>
    public class ModifyCommandLineLogic : CommandLineLogic, IModifyCommandLineLogic
    {
        private IModify _modify;

        internal ModifyCommandLineLogic(IOmsSession omsSession, IModify modify) : base(omsSession)
        {
            _modify = modify;
        }

        public void ModifySymbol(string symbolName, string symbolValue)
        {
            // Uses the Now trigger type, unlike monitoring, which installs its job with the Smart
            // trigger type.
            _modify.InstallJobOnPlc(symbolName, symbolValue, TriggerEventType.Now);
        }
    }
}
