using System;
using System.Linq;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.OMS.Commons;
using Siemens.Automation.OMSPlus.Managed;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace AX.Welrator.Monitor.TIS.Jobs
{
    /// <summary>
    /// A TIS job on the PLC: a job object holding the request and trigger bytes, and a subscription through which
    /// the PLC notifies each new result. Installed disabled; enabling starts it.
    /// <para>
    /// The job object (class <see cref="RuntimeId.SessionTisJob"/>, downloaded below
    /// <see cref="RuntimeId.TisJobCont"/>) carries <c>Request</c> and <c>Trigger</c> (octet strings, see
    /// <see cref="Protocol.Generation.RequestGenerator"/>), <c>ModifyingJob</c>, <c>TisJobEnabledConf</c> (set to
    /// enable or disable it) and <c>NotificationCredit</c>. The PLC writes the result into its <c>Result</c>
    /// attribute (with <c>TisJobEnableActual</c> and the remaining <c>NotificationCredit</c>), which notifies the
    /// subscription; the job then reads them and, when the credit is used up, writes
    /// <c>IncrementNotificationCredit</c>.
    /// </para>
    /// </summary>
    internal abstract class Job : IJob
    {
        /// <summary>
        /// Notifications the PLC may send before the job hands it a new credit.
        /// </summary>
        private const byte Credits = 1;

        private readonly IOmsSession _session;
        private readonly int _valueCount;
        private DeviceInfo _deviceInfo;
        private Object _jobObject;
        private Subscription _subscription;
        private bool _jobDownloaded;
        private bool _subscriptionDownloaded;

        protected Job(IOmsSession session, TISRequestData requestData, int valueCount)
        {
            _session = session ?? throw new ArgumentNullException(nameof(session));
            RequestData = requestData ?? throw new ArgumentNullException(nameof(requestData));
            _valueCount = valueCount;
        }

        public JobState State { get; private set; } = JobState.NotInstalled;

        internal TISRequestData RequestData { get; }

        /// <summary>
        /// Raised with the raw result bytes each time the PLC notifies a result.
        /// </summary>
        internal event EventHandler<byte[]> NewResult;

        /// <summary>
        /// Reserves the job's values on the device, then creates and downloads the job object and its subscription.
        /// </summary>
        internal JobInstallationResult Install(DeviceInfo deviceInfo)
        {
            if (State != JobState.NotInstalled)
            {
                throw new InvalidOperationException($"The job is {State}.");
            }

            if (!deviceInfo.TryReserveResources(_valueCount, this))
            {
                return JobInstallationResult.InsufficientResources;
            }

            _deviceInfo = deviceInfo;
            try
            {
                _jobObject = _session.CreateObjectWithTempRID(RuntimeId.SessionTisJob);
                _session.SetJobAttributes(_jobObject, false, RequestData.Trigger, RequestData.Request, this is IModifyJob);
                (_subscription, _) = _session.CreateSubscription(_jobObject, (_, _) => OnNotification(), default, Credits);
                _session.Download(_jobObject, new Rid((uint)RuntimeId.TisJobCont));
                _jobDownloaded = true;
                _session.Download(_subscription);
                _subscriptionDownloaded = true;
            }
            catch
            {
                Remove();
                throw;
            }

            State = JobState.Disabled;
            return JobInstallationResult.Allright;
        }

        internal void Enable()
        {
            _session.SetVariableRemote(_jobObject, AttributeId.TisJobEnabledConf, true);
            State = JobState.Enabled;
        }

        internal void Disable()
        {
            _session.SetVariableRemote(_jobObject, AttributeId.TisJobEnabledConf, false);
            State = JobState.Disabled;
        }

        /// <summary>
        /// Deletes the subscription and the job object from the PLC and frees the job's values.
        /// </summary>
        internal void Remove()
        {
            if (_subscriptionDownloaded)
            {
                _session.DeleteSubscription(_subscription);
            }

            if (_jobDownloaded)
            {
                _session.DeleteObjectRemote(_jobObject);
            }

            _subscriptionDownloaded = _jobDownloaded = false;
            _jobObject = null;
            _deviceInfo?.ReleaseResources(this);
            State = JobState.Removed;
        }

        /// <summary>
        /// Reads the result the PLC notified, hands the PLC a new credit, and raises <see cref="NewResult"/>.
        /// </summary>
        private void OnNotification()
        {
            var jobObject = _jobObject;
            if (jobObject == null || !_session.ReadJobAttributes(jobObject, out var result, out _, out var credit))
            {
                return;
            }

            if (credit == 0 && State == JobState.Enabled)
            {
                _session.SetVariableRemote(jobObject, AttributeId.IncrementNotificationCredit, Credits);
            }

            NewResult?.Invoke(this, result);
        }
    }

    internal interface IMonitorJob : IJob
    {
    }

    internal interface IModifyJob : IJob
    {
    }

    internal interface IWatchJob : IJob
    {
    }

    internal class MonitorJob : Job, IMonitorJob
    {
        internal MonitorJob(IOmsSession session, TISRequestData requestData, MonitorRequest request)
            : base(session, requestData, request.Values.Count)
        {
        }
    }

    internal class ModifyJob : Job, IModifyJob
    {
        internal ModifyJob(IOmsSession session, TISRequestData requestData, ModifyRequest request)
            : base(session, requestData, request.Values.Count)
        {
        }
    }

    internal class WatchJob : Job, IWatchJob
    {
        internal WatchJob(IOmsSession session, TISRequestData requestData, WatchRequest request)
            : base(session, requestData, request.WatchPoints.Sum(point => point.MonitorDataAddresses.Count()))
        {
        }
    }
}
