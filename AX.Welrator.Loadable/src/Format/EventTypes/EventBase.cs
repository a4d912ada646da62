/*
 * Empty base for event kinds; the KnownType list names the three subclasses the serializer accepts
 * for OrganizationBlock.EventType.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    [KnownType(typeof(ProgramCycleEvent))]
    [KnownType(typeof(CyclicInterruptEvent))]
    [KnownType(typeof(IsochronousInterruptEvent))]
    public abstract class EventBase
    {
    }
}
