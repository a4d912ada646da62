/*
 * Keeps per-device limits for PLC jobs and the known sizes of address areas. Each job kind draws
 * from its own resource pool: monitor, modify and watch jobs each start with 200 values. A job
 * reserves values when it is installed and returns them when it is released, and the pool is
 * picked from the job's runtime type. Area sizes are used to check that an offset range fits
 * inside an area. Memory starts as unbounded, and other areas must be set before they are checked.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Monitor;
using AX.Welrator.Monitor.TIS.Jobs;
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor
{
    internal class DeviceInfo
    {
        /// <summary>
        /// Each pool is independent, so a full monitor pool does not block modify or watch jobs.
        /// </summary>
        private readonly JobResources m_MonitorResources = new JobResources(MaxMonitorValues);
        private readonly JobResources m_ModifyResources = new JobResources(MaxModifyValues);
        private readonly JobResources m_WatchResources = new JobResources(200);

        public const int MaxBufferSize = 4096;
        public const int MaxMonitorValues = 200;
        public const int MaxTraceValues = 16;
        public const int MaxModifyValues = 200;
        public const int MaxForceValues = 200;
        public const int MaxWatchPoints = 50;
        public const int MaxWatchPointValues = 50;

        /// <summary>
        /// Only Memory is seeded. Any other area must be added through SetAreaSize first, or the
        /// indexer in IsOffsetInRange throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<DirectArea, int> m_AreaSizes = new Dictionary<DirectArea, int>
        {
            [DirectArea.Memory] = int.MaxValue
        };

        public bool TryReserveResources(int jobValues, IJob job)
        {
            return GetJobResourcesByKind(job).TryReserve(jobValues, job);
        }

        private JobResources GetJobResourcesByKind(IJob job)
        {
            // Cases are tested in order, so a job that implements both IModifyJob and IMonitorJob
            // is charged to the modify pool.
            switch (job)
            {
                case IModifyJob _:
                    return m_ModifyResources;
                case IMonitorJob _:
                    return m_MonitorResources;
                case IWatchJob _:
                    return m_WatchResources;
                default:
                    throw new ArgumentException("Unknown kind of job", nameof(job));
            }
        }

        public void ReleaseResources(IJob job)
        {
            GetJobResourcesByKind(job).ReleaseResources(job);
        }

        public void SetAreaSize(DirectArea area, int length)
        {
            // A real size replaces the one seeded above.
            m_AreaSizes[area] = length;
        }

        /// <summary>
        /// Example: with an area length of 100, offset 96 and length 4 give 100 &lt;= 100 and
        /// return true. Offset 97 returns false, and a length of 0 always returns false.
        /// </summary>
        public bool IsOffsetInRange(DirectArea area, int offset, int length)
        {
            var areaLength = m_AreaSizes[area];
            return offset >= 0 && length > 0 && offset + length <= areaLength;
        }
    }
}
