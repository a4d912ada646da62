/*
 * Names the program-cycle and cyclic-interrupt event kinds as plain enum values.
 */
namespace AX.Welrator.Loadable.Format.EventTypes
{
    public enum EventType
    {
        ProgramCycle,
        CyclicInterrupt
    }
}
