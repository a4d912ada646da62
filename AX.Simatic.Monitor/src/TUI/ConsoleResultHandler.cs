using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.Results;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.OMS.Utils.SessionHandling;

namespace AX.Welrator.Monitor.TUI
{
    /// <summary>
    /// Writes each monitor result through <see cref="ConsoleOutput"/> with the PLC's state, order number and name,
    /// and waits until the user quits (<see cref="ConsoleQuitTask"/>).
    /// </summary>
    public class ConsoleResultHandler : IResultHandler<IInterpretedMonitorResult>
    {
        private readonly IOmsSession _session;
        private readonly PlcIdentificationData _plc;

        public ConsoleResultHandler(IOmsSession session)
        {
            _session = session;
            _plc = session.IdentifyPlc();
        }

        public void OnNewResult(object sender, IInterpretedMonitorResult result)
        {
            var plcInfo = new PLCInfo(_session.GetPlcState().ToString(), _plc.Mlfb, _plc.Name);
            ConsoleOutput.WriteMonitorOutputInfo(new MonitorOutputInfo(result.GetDTO(), plcInfo));
        }

        public void WaitToWriteResults()
        {
            new ConsoleQuitTask().WaitForQuitKey().Wait();
        }
    }
}
