using System;
using System.Threading.Tasks;

namespace AX.Welrator.Monitor.PlcCommands
{
    /// <summary>
    /// Raises an event for each queued item, one after the other in the order queued, off the caller's thread.
    /// </summary>
    internal class EventToSerialTaskProcessor<T>
    {
        private readonly object _sender;
        private readonly object _lock = new object();
        private Task _last = Task.CompletedTask;

        internal EventToSerialTaskProcessor(object sender)
        {
            _sender = sender;
        }

        internal event EventHandler<T> Handler;

        internal void Enqueue(T item)
        {
            lock (_lock)
            {
                _last = _last.ContinueWith(_ => Handler?.Invoke(_sender, item), TaskScheduler.Default);
            }
        }
    }
}
