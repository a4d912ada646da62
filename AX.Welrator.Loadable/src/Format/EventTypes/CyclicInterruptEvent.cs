/*
 * Event that starts an organization block at a fixed cycle time.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    public sealed class CyclicInterruptEvent : EventBase
    {
        [DataMember]
        public CyclicEventData CyclicEventData { get; internal set; }

        /// <summary>
        /// Priority defaults to 10; for example, new CyclicInterruptEvent(100000000) stores a 100
        /// ms cycle with priority 10.
        /// </summary>
        public CyclicInterruptEvent(ulong cycleTimeNs, byte priority = 10)
        {
            CyclicEventData = new CyclicEventData
            {
                CycleTimeConfig_InNanoseconds = cycleTimeNs,
                Priority = priority,
            };
        }
    }
}
