/*
 * Plain settings for an isochronous interrupt: I/O system number, process image partition, delay
 * in nanoseconds, cycle reduction factor and priority. Being a struct, it is held by value inside
 * IsochronousInterruptEvent.
 */
using System;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    public struct IsochronousInterruptEventData
    {
        [DataMember]
        public UInt16 IoSystemNumber { get; internal set; }

        [DataMember]
        public UInt16 ProcessImagePartition { get; internal set; }

        [DataMember]
        public UInt32 EventDelayTime_InNanoseconds { get; internal set; }

        [DataMember]
        public UInt16 CycleReductionFactor { get; internal set; }

        [DataMember]
        public byte Priority { get; internal set; }
    }
}
