/*
 * Builds a monitor for one PLC session by reading the session's debug information and exploring
 * its blocks, then handing both to a new Monitor.
 */
using AX.Welrator.Debug.Reader;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.PlcCommands;

namespace AX.Welrator.Debug
{
    public static class FakeAPI
    {
        public static IMonitor GetMonitor(IOmsSession omsSession)
        {
            // Arguments are evaluated left to right, so the debug information is read before the
            // blocks are explored, and both use the same session.
            return new AX.Welrator.Monitor.PlcCommands.Monitor(omsSession, new DebugInformationsPlcReader(omsSession).Read(), omsSession.ExploreBlocks());
        }
    }
}
