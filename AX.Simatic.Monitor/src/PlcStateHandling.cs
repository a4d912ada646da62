using System;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.Monitor
{
    /// <summary>
    /// Reads and requests the PLC's operating state through the attributes of its CPU.
    /// </summary>
    internal static class PlcStateHandling
    {
        internal static PlcState GetPlcState(IOmsSession session)
        {
            // Read as one byte and cast unchanged, so a byte with no named PlcState member still
            // yields that number.
            using var value = session.GetValueRemote(RuntimeId.Cpu, AttributeId.DIS_OperatingState);
            byte state = 0;
            value.GetValue(ref state).Check();
            return (PlcState)state;
        }

        /// <exception cref="ArgumentException">The state cannot be requested.</exception>
        internal static void SetPlcState(IOmsSession session, PlcStateRequest newPlcState)
        {
            // Only these four requests are mapped; any other throws before anything is sent.
            // ResetRetentive is requested as MemoryReset.
            PlcState state = newPlcState switch
            {
                PlcStateRequest.Stop => PlcState.Stop,
                PlcStateRequest.Run => PlcState.Run,
                PlcStateRequest.RunRedundant => PlcState.RunRedunant,
                PlcStateRequest.ResetRetentive => PlcState.MemoryReset,
                _ => throw new ArgumentException($"The PLC state {newPlcState} cannot be requested.", nameof(newPlcState))
            };
            // Written as one byte to the request attribute, not to the operating state attribute
            // that GetPlcState reads.
            using var value = new Value((byte)state);
            session.SetValueRemote(RuntimeId.Cpu, AttributeId.OperatingStateReq, value);
        }
    }
}
