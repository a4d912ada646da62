/*
 * Consumes monitor results through an event-style (sender, result) callback and is disposable.
 */
using System;
using System.Threading;

namespace AX.Welrator.Monitor.MonitorLogic
{
    public interface IResultHandler: IDisposable
    {
        void WaitToWriteResults();
        void OnNewResult(object sender, IMonitorResult monitorResult);
    }
}
