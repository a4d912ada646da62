/*
 * Event kind without settings; its type alone identifies a program-cycle event.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format.EventTypes
{
    [DataContract(Namespace = "")]
    public sealed class ProgramCycleEvent : EventBase
    {
    }
}
