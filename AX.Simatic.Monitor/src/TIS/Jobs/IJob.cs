/*
 * Exposes the current lifecycle state of one TIS job.
 */
namespace AX.Welrator.Monitor.TIS.Jobs
{
  internal interface IJob
  {
    JobState State { get; }
  }
}
