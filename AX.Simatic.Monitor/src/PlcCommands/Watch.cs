/*
 * Installs watch jobs on a PLC and relays their raw results as interpreted watch results.
 * InstallJobOnPlc maps the definitions, builds and installs a request, and stores the job with its
 * mapping under a new Guid. The job's NewResult events are matched back to that entry and decoded
 * with the stored mapping. UninstallJobOnPlc disables, unsubscribes and removes the job, then
 * drops the entry. The dictionary is the only state these paths share, and no lock guards it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.Mapping;
using AX.Welrator.Monitor.Mapping.MappingInfos;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.Results.Watch;
using AX.Welrator.Monitor.TIS.Jobs;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.UserInputs;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.AddressInfos;
using BlockType = AX.Welrator.Monitor.OMSImplementation.PlcExplore.BlockType;

namespace AX.Welrator.Monitor.PlcCommands
{
    internal class Watch : IWatch
    {
        public event EventHandler<IInterpretedWatchResult> NewWatchResults;
        private readonly IOmsSession _omsSession;
        private readonly IWatchMappingsProvider _watchMappingsProvider;
        /// <summary>
        /// Keeps each job's mapping so its results are decoded against the addresses they were
        /// built from.
        /// </summary>
        private readonly Dictionary<Guid, (WatchJob job, WatchMappings mapping)> _watchJobs;

        public Watch(IOmsSession omsSession, IPlcBlockInfos blockInfo, IDebugInformation debugInformation)
        {
            _omsSession = omsSession;
            _watchMappingsProvider = new WatchMappingsProvider(debugInformation, blockInfo);
            _watchJobs = new Dictionary<Guid, (WatchJob job, WatchMappings mapping)>();
        }

        public Guid InstallJobOnPlc(List<WatchPointDefinition> watchPoints)
        {
            try
            {
                var watchMappings = _watchMappingsProvider.GetMapping(watchPoints);
                var watchJob = BuildJobData(watchMappings.GetWatchPoints(), watchMappings.BlockType,
                    watchMappings.BlockNumber, watchMappings.CodeSignature);
                var deviceInfo = _omsSession.GetDeviceInfo();

                var result = watchJob.Install(deviceInfo);
                if (result != JobInstallationResult.Allright)
                {
                    // Any result other than Allright aborts before a Guid is issued, so nothing is
                    // stored.
                    throw new MonitorException(result.ToString());
                }

                var jobNumber = Guid.NewGuid();
                _watchJobs.Add(jobNumber, (watchJob, watchMappings));
                // Subscribed after the entry is added and before Enable, so the first result can
                // already find its mapping.
                watchJob.NewResult += OnNewResult;
                watchJob.Enable();

                return jobNumber;
            }
            catch (Exception ex)
            {
                // Every failure, including mapping errors and MonitorException, is wrapped, so
                // callers see one exception type with the cause as inner exception.
                throw new InstallWatchJobFailedException("Job could not be installed on PLC", ex);
            }
        }

        private void OnNewResult(object sender, byte[] result)
        {
            // SingleOrDefault throws if two entries hold the same job; with no match it returns a
            // default pair whose job is null.
            var entry = _watchJobs.SingleOrDefault(entry => entry.Value.job == sender);
            if (result == null || entry.Value.job == null)
            {
                return;
            }

            var (job, mapping) = entry.Value;
            var interpretedWatchResult = new WatchRequestResult(job.RequestData, result, new WatchResultInterpreter(mapping));
            NewWatchResults?.Invoke(this, interpretedWatchResult);
        }

        public void UninstallJobOnPlc(Guid jobNumber)
        {
            // An empty or unknown id is ignored, so a second call with the same id returns here.
            if (jobNumber == Guid.Empty || _watchJobs.ContainsKey(jobNumber) == false)
            {
                return;
            }

            var watchJob = _watchJobs[jobNumber].job;
            if (watchJob != null)
            {
                watchJob.Disable();
                watchJob.NewResult -= OnNewResult;
                watchJob.Remove();
            }

            _watchJobs.Remove(jobNumber);
        }

        private WatchJob BuildJobData(IReadOnlyCollection<WatchPoint> watchPoints, BlockType blockType, uint blockNumber, byte[] codeSignature)
        {
            // A null or empty signature gives no timestamp.
            var timestamp = ConvertSignatureToTimestamp(codeSignature);

            var request = new WatchRequest(watchPoints, blockType, blockNumber, timestamp);
            // A watch point list where every variable failed to map ends up without any address here
            // and aborts the install.
            if (request.WatchPoints.All(point => !point.MonitorDataAddresses.Any()))
            {
                throw new MonitorException("The request must contain at least one value for watching");
            }

            var generator = new RequestGenerator();
            // The request bytes are generated for the session's current RID.
            var data = generator.Generate(request, _omsSession.SessionRID.RID);

            return new WatchJob(_omsSession, data, request);
        }

        private static long? ConvertSignatureToTimestamp(byte[] codeSignature)
        {
            // A signature shorter than eight bytes throws from ToInt64; a longer one uses only its
            // first eight bytes.
            return codeSignature == null || codeSignature.Length == 0 ? (long?)null : BitConverter.ToInt64(codeSignature);
        }
    }
}
