using System;
using System.Linq;
using System.Threading.Tasks;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.TIS.Jobs;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using AX.Welrator.Monitor.UserInputs;

namespace AX.Welrator.Monitor.PlcCommands
{
    /// <summary>
    /// Writes a symbol's value once: a modify job is installed, fired by its trigger, and removed when the PLC has
    /// answered. A symbol or value that cannot be mapped throws before anything is installed.
    /// </summary>
    internal class Modify : IModify
    {
        /// <summary>
        /// How long the PLC has to answer a modify job.
        /// </summary>
        private static readonly TimeSpan ResultTimeout = TimeSpan.FromSeconds(10);

        private readonly IOmsSession _omsSession;
        private readonly IModifyMappingProvider _modifyMappingProvider;
        /// <summary>
        /// Each request takes the next number, the first being 1.
        /// </summary>
        private int _sequenceNumber;

        internal Modify(IOmsSession omsSession, IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos)
        {
            _omsSession = omsSession;
            _modifyMappingProvider = new ModifyMappingProvider(debugInformation, plcBlockInfos);
        }

        public void InstallJobOnPlc(string symbolName, string symbolValue, TriggerEventType triggerEvent)
        {
            var mapping = _modifyMappingProvider.GetMapping(symbolName, symbolValue);
            var request = new ModifyRequest(++_sequenceNumber, mapping.SymbolMapping.Select(m => m.modifyDataAddress).ToArray());
            var requestData = new RequestGenerator().Generate(request, new TriggerFromEvent(true, triggerEvent), _omsSession.SessionRID.RID);
            var job = new ModifyJob(_omsSession, requestData, request);
            var installResult = job.Install(_omsSession.GetDeviceInfo());
            // No removal is needed here: the job did not install, and the try that removes it is
            // not yet entered.
            if (installResult != JobInstallationResult.Allright)
            {
                throw new MonitorException($"Job was not installed successfully. Reason: {installResult}");
            }

            // Continuations run asynchronously so they never run inline on the thread that raises
            // NewResult.
            var result = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            try
            {
                // Subscribed before Enable so an answer arriving at once is not lost; TrySetResult
                // keeps only the first answer.
                job.NewResult += (_, bytes) => result.TrySetResult(bytes);
                job.Enable();
                // Blocks the calling thread for up to ResultTimeout.
                if (!result.Task.Wait(ResultTimeout))
                {
                    throw new MonitorException($"Symbol: \"{symbolName}\" -> The PLC did not answer the modify job.");
                }

                // A non-zero abort byte fails the whole job and its code is reported.
                var abort = result.Task.Result[requestData.GetOffset(ResultElementType.ABORT)];
                if (abort != 0)
                {
                    throw new MonitorException($"Symbol: \"{symbolName}\" -> The job was aborted by the PLC (code {abort}).");
                }

                // Every written address has its own validity flag; the first one that is not Valid
                // throws.
                foreach (var value in request.Values)
                {
                    var validity = (ValidityFlags)result.Task.Result[requestData.GetOffset(ResultElementType.VALIDITY_FLAG, value.DataAddress)];
                    if (validity != ValidityFlags.Valid)
                    {
                        throw new MonitorException($"Symbol: \"{symbolName}\" -> {ErrorMapping.ValidityToErrorCode(validity)}");
                    }
                }
            }
            finally
            {
                // In finally so the job also leaves the PLC after a timeout, an abort or an
                // invalid value.
                job.Remove();
            }
        }
    }
}
