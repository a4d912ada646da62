/*
 * Event tied to an I/O system's cycle, keeping its settings in an IsochronousInterruptEventData
 * value.
 */
using System;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    public sealed class IsochronousInterruptEvent : EventBase
    {
        [DataMember]
        public IsochronousInterruptEventData IsochronousInterruptEventData { get; internal set; }

        /// <summary>
        /// Cycle reduction factor defaults to 1 and priority to 21; for example, arguments (1, 0,
        /// 500000) give I/O system 1, partition 0, a 500000 ns delay, factor 1 and priority 21.
        /// Values go into the struct unchanged, with no range checks.
        /// </summary>
        public IsochronousInterruptEvent(UInt16 ioSystemNumber, UInt16 processImagePartition, UInt32 eventDelayTime_InNanoseconds, UInt16 cycleReductionFactor = 1, byte priority = 21)
        {
            IsochronousInterruptEventData = new IsochronousInterruptEventData
            {
                IoSystemNumber = ioSystemNumber,
                ProcessImagePartition = processImagePartition,
                EventDelayTime_InNanoseconds = eventDelayTime_InNanoseconds,
                CycleReductionFactor = cycleReductionFactor,
                Priority = priority,
            };
        }
    }
}
