/*
 * Counts a fixed budget of values and records how many each job holds. The budget shrinks on a
 * successful reservation and grows again when that job is released.
 */
using System;
using System.Collections.Generic;
using AX.Welrator.Monitor.TIS.Jobs;
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor;

internal class JobResources
{
    private int m_AvailableResources;
    /// <summary>
    /// Keys are jobs, so one job can hold at most one reservation at a time.
    /// </summary>
    private readonly Dictionary<IJob, int> m_ResourcesOfJobs = new Dictionary<IJob, int>();

    public JobResources(int limit)
    {
        m_AvailableResources = limit;
    }

    public bool TryReserve(int resourcesCount, IJob job)
    {
        if (job == null)
        {
            throw new ArgumentNullException(nameof(job));
        }

        // Requesting more than is left throws instead of returning false. Example: with a limit of
        // 200 and 150 already held, a request of 60 throws, while a request of 50 leaves 0.
        if (resourcesCount > m_AvailableResources)
        {
            throw new MonitorException($"Number of supported resources ({m_AvailableResources}) exceeded. Please reduce number of variables for monitoring or number of logpoints.");
        }

        // A negative count, or a job that already holds a reservation, returns false and changes
        // nothing.
        if (resourcesCount >= 0 && !m_ResourcesOfJobs.ContainsKey(job))
        {
            m_ResourcesOfJobs.Add(job, resourcesCount);
            m_AvailableResources -= resourcesCount;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Releasing a job that holds nothing is a no-op, so a double release cannot inflate the
    /// budget.
    /// </summary>
    public void ReleaseResources(IJob job)
    {
        if (m_ResourcesOfJobs.TryGetValue(job, out var values))
        {
            m_AvailableResources += values;
            m_ResourcesOfJobs.Remove(job);
        }
    }
}
