/*
 * Installs monitor jobs on the PLC, removes them again, and passes each job's raw results on as
 * interpreted results. InstallJobOnPlc resolves the symbol strings into mappings and builds a
 * request from the valid addresses sorted by data width. It installs that request on the device,
 * registers the job with its interpreter in the shared job list, and then subscribes to the job
 * and enables it. The returned job number is the key that UninstallJobOnPlc needs later. Each raw
 * result is matched to its interpreter through the job list and queued on the processor, whose
 * handlers receive NewMonitorResults.
 */
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.Monitor.TIS.Jobs;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using AX.Welrator.Monitor.UserInputs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Monitor.PlcCommands
{
    public class InstallWatchJobFailedException : Exception
    {
        public InstallWatchJobFailedException(string message, Exception ex) : base(message, ex)
        {

        }

        public InstallWatchJobFailedException(string message) : base(message)
        {

        }
    }

    public class Monitor : IMonitor
    {
        public IOmsSession OmsSession { get; }
        /// <summary>
        /// Handlers are attached to the processor rather than to this class, and results reach them
        /// only through the processor's Enqueue.
        /// </summary>
        public event EventHandler<IInterpretedMonitorResult> NewMonitorResults
        {
            add => _newMonitorResultProcessor.Handler += value;
            remove => _newMonitorResultProcessor.Handler -= value;
        }
        private readonly EventToSerialTaskProcessor< IInterpretedMonitorResult > _newMonitorResultProcessor;
        /// <summary>
        /// Shared registry of jobs and their interpreters: install and uninstall write to it, and
        /// the result callback reads from it.
        /// </summary>
        private readonly JobList<MonitorJob, MonitorResultInterpreter> _jobs = new JobList<MonitorJob, MonitorResultInterpreter>();
        private readonly IMonitorMappingsProvider _monitorMappingsProvider;

        internal Monitor(IOmsSession omsSession, IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos)
        {
            OmsSession = omsSession;
            _monitorMappingsProvider = new MonitorMappingsProvider(debugInformation, plcBlockInfos);
            _newMonitorResultProcessor = new EventToSerialTaskProcessor<IInterpretedMonitorResult>(this);
        }

        public int InstallJobOnPlc(IList<string> symbolInput, TriggerEventType triggerEvent)
        {
            // Each input string gives one mapping. Inputs that fail to resolve are left out of the
            // request, and installation is refused only when none of them resolve.
            var mappings = _monitorMappingsProvider.GetMapping(symbolInput);

            if (!mappings.ValidMappingInfos.Any())
            {
                throw new MonitorException($"No valid variables for monitoring");
            }

            var interpreter = new MonitorResultInterpreter(mappings);
            // Addresses are sorted by ascending data width. OrderBy is stable, so addresses of
            // equal width keep their input order.
            var allValidAddresses = mappings
                .GetAllValidAddresses()
                .OrderBy(z => z.DataAddress.Width)
                .ToArray();
            var jobData = BuildJobData(allValidAddresses, triggerEvent);
            DeviceInfo deviceInfo = OmsSession.GetDeviceInfo();
            var installResult = jobData.Install(deviceInfo);
            // Any result other than Allright aborts before registration, so a failed install
            // leaves no entry in _jobs.
            if (installResult != JobInstallationResult.Allright)
            {
                throw new MonitorException($"Job was not installed successfully. Reason: {installResult}");
            }

            // The job is registered before the handler is attached and the job is enabled, so
            // FindJob can locate the interpreter when the first result arrives.
            var jobNumber = _jobs.RegisterJob(jobData, interpreter);
            jobData.NewResult += MonitorJob_NewResult;
            jobData.Enable();
            return jobNumber;
        }

        /// <summary>
        /// Runs for every raw result buffer a job raises. It wraps the buffer together with the
        /// job's request data and registered interpreter, and it drops the buffer when either the
        /// job or the interpreter is missing.
        /// </summary>
        private void MonitorJob_NewResult(object sender, byte[] result)
        {
            var job = sender as MonitorJob;
            var interpreter = _jobs.FindJob(job).resultInterpreter;
            if (interpreter != null && job != null)
            {
                var monitorResult = new MonitorRequestResult(job.RequestData, result, interpreter);

                _newMonitorResultProcessor.Enqueue(monitorResult);
            }
        }

        public void UninstallJobOnPlc(int jobNumber)
        {
            // When the number is not registered and no Job comes back, nothing else happens.
            // Otherwise the handler is detached first, so no results are queued while the job is
            // disabled and removed.
            var j = _jobs.UnregisterJob(jobNumber);
            if (j.Job != null)
            {
                j.Job.NewResult -= MonitorJob_NewResult;
                j.Job.Disable();
                j.Job.Remove();
            }
        }

        /// <summary>
        /// Wraps the sorted addresses in a request and rejects it when it holds no values or too
        /// many. It then generates the request data with an event trigger and this session's RID.
        /// </summary>
        private MonitorJob BuildJobData(IReadOnlyCollection<MonitorDataAddress> monitorDataAddress, TriggerEventType triggerEvent)
        {
            var request = new MonitorRequest(monitorDataAddress);
            if (request.Values.Count == 0)
            {
                throw new MonitorException($"The request must contain at least one value for watching");
            }

            // Requests are capped at DeviceInfo.MaxMonitorValues (200) values; more than that is refused before any
            // request data is generated.
            if (request.Values.Count > DeviceInfo.MaxMonitorValues)
            {
                throw new MonitorException( $"Number of supported resources ({DeviceInfo.MaxMonitorValues}) exceeded. Please reduce number of variables for monitoring.");
            }

            var generator = new RequestGenerator();
            var requestData = generator.Generate(request, new TriggerFromEvent(true, triggerEvent), OmsSession.SessionRID.RID);
            return new MonitorJob(OmsSession, requestData, request);
        }
    }
}
