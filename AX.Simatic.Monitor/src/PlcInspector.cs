/*
 * Reads the sizes of the device's input, output and memory areas over an OMS session and collects
 * them into a DeviceInfo. Inspect walks the fixed table of runtime ids and, for each one, asks
 * GetAreaSize for a size and records it under the matching direct area. GetAreaSize reads the
 * device info attribute remotely as a byte array and uses its length as the size.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.TIS;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Commons.Endianess;
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.Monitor
{
    [ExcludeFromCodeCoverage]
    class PlcInspector : IPlcInspector
    {
        /// <summary>
        /// Each entry pairs a remote runtime id with the area it describes, so adding an entry here
        /// makes Inspect query and record that area too.
        /// </summary>
        readonly Dictionary<RuntimeId, DirectArea> ridToDataArea = new Dictionary<RuntimeId, DirectArea>()
        {
            {RuntimeId.AppAddrareaOmsSectionBulkDataIn, DirectArea.Input},
            {RuntimeId.AppAddrareaOmsSectionBulkDataOut, DirectArea.Output},
            {RuntimeId.AppAddrareaOmsSectionMemory, DirectArea.Memory},
        };


        public DeviceInfo Inspect(IOmsSession session)
        {
            var response = new DeviceInfo();

            foreach (var omsDataAreaId in ridToDataArea.Keys)
            {
                response.SetAreaSize(ridToDataArea[omsDataAreaId], GetAreaSize(session, omsDataAreaId));
            }

            return response;
        }

        private int GetAreaSize(IOmsSession session, RuntimeId rid)
        {
            // The remote value is disposed when the method returns, after its bytes have been
            // copied out by GetValue.
            using var axpAreaProperties = session.GetValueRemote(rid, AttributeId.AxidDeviceInfo);
            byte[]? result = null;
            axpAreaProperties.GetValue(ref result);
            return result!.Length; // if result was null, we could not decode the value
        }
    }
}
