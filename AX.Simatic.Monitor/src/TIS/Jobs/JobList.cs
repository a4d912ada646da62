using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Monitor.TIS.Jobs
{
    /// <summary>
    /// The installed jobs, each with the interpreter of its results, under a number handed to the caller.
    /// Safe to use from the PLC's notification threads.
    /// </summary>
    internal class JobList<TJob, TInterpreter>
        where TJob : class
        where TInterpreter : class
    {
        private readonly Dictionary<int, (TJob Job, TInterpreter resultInterpreter)> _jobs = new Dictionary<int, (TJob, TInterpreter)>();
        private int _nextJobNumber;

        internal int RegisterJob(TJob job, TInterpreter resultInterpreter)
        {
            lock (_jobs)
            {
                var jobNumber = _nextJobNumber++;
                _jobs.Add(jobNumber, (job, resultInterpreter));
                return jobNumber;
            }
        }

        /// <summary>
        /// Returns the job with its interpreter, or nulls when the job is not in the list.
        /// </summary>
        internal (TJob Job, TInterpreter resultInterpreter) FindJob(TJob job)
        {
            lock (_jobs)
            {
                return _jobs.Values.FirstOrDefault(entry => entry.Job == job);
            }
        }

        /// <summary>
        /// Removes the job and returns it with its interpreter, or nulls for an unknown number.
        /// </summary>
        internal (TJob Job, TInterpreter resultInterpreter) UnregisterJob(int jobNumber)
        {
            lock (_jobs)
            {
                if (_jobs.Remove(jobNumber, out var entry))
                {
                    return entry;
                }

                return default;
            }
        }
    }
}
