/*
 * Immutable value that holds a trigger event type and a single-shot flag.
 */
namespace AX.Welrator.Monitor.TIS.Protocol
{
    public class TriggerFromEvent
    {
        public TriggerFromEvent(bool singleShot, TriggerEventType triggerEventType)
        {
            SingleShot = singleShot;
            TriggerEventType = triggerEventType;
        }

        public bool SingleShot { get; }

        public TriggerEventType TriggerEventType { get; }
    }
}
