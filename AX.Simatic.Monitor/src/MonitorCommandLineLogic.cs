/*
 * Runs one monitoring session from the command line. It subscribes the result handler to the
 * monitor's result event, installs a monitor job for the given symbols, and then blocks while the
 * handler writes results. When the handler returns, or if anything throws, the finally block
 * unsubscribes and uninstalls the job. IsRunning is true only while the handler is waiting.
 */
using System;
using System.Collections.Generic;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.Output;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.Monitor.TIS.Protocol;


namespace AX.Welrator.Monitor
{
    /// <summary>
    /// Holds the logic for the monitor-command on the <see cref="ConsoleOutput"/>.
    /// </summary>
    public class MonitorCommandLineLogic : CommandLineLogic
    {
        private readonly IMonitor _monitor;

        private readonly IResultHandler<IInterpretedMonitorResult> _resultHandler;

        public bool IsRunning { get; private set; }

        /// <inheritdoc />
        public MonitorCommandLineLogic(IMonitor monitor, IResultHandler<IInterpretedMonitorResult> resultHandler)
            : base(monitor.OmsSession)
        {
            _monitor = monitor;

            IsRunning = false;

            _resultHandler = resultHandler ?? throw new ArgumentNullException(
                                 nameof(resultHandler));
        }

        public void RunMonitoring(IList<string> symbolInput)
        {
            // A value of -1 means no job is installed, so the cleanup skips uninstalling.
            var monitorId = -1;

            try
            {
                ConsoleOutput.WriteCommandStart("Monitor values");

                // The handler subscribes before installing, so results raised as soon as the job
                // starts still reach it.
                _monitor.NewMonitorResults += _resultHandler.OnNewResult;

                monitorId = _monitor.InstallJobOnPlc(symbolInput, TriggerEventType.Smart);

                if (monitorId == -1)
                {
                    // Throwing here still runs the finally block, which unsubscribes. monitorId is
                    // still -1 at that point, so nothing is uninstalled.
                    throw new MonitorException("Monitor Job could not be installed");
                }

                IsRunning = true;

                // The call blocks until the handler stops writing, and the job stays installed for
                // that whole time.
                _resultHandler.WaitToWriteResults();

                ConsoleOutput.WriteCommandEnd("Monitor values");

            }
            finally
            {
                // The cleanup runs on both normal exit and an exception, so the event subscription
                // and the PLC job never outlive the call.
                IsRunning = false;
                _monitor.NewMonitorResults -= _resultHandler.OnNewResult;

                if (monitorId != -1)
                {
                    _monitor.UninstallJobOnPlc(monitorId);
                }
            }
        }
    }
}
