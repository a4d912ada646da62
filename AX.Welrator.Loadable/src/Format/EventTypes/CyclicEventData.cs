/*
 * Cycle time in nanoseconds and priority for a cyclic interrupt, embedded by value in
 * CyclicInterruptEvent.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    public struct CyclicEventData
    {
        [DataMember]
        public ulong CycleTimeConfig_InNanoseconds { get; internal set; }

        [DataMember]
        public byte Priority { get; internal set; }
    }
}
