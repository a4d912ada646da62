/*
 * Reads a DeviceInfo description of the PLC from an open OMS session.
 */
using AX.Welrator.Monitor.OMSImplementation;

namespace AX.Welrator.Monitor
{
    interface IPlcInspector
    {
        DeviceInfo Inspect(IOmsSession session);
    }
}
