/*
 * Immutable result of OnlineSessionBase.IdentifyPlc. It holds the mlfb text, the PLC name, the
 * type derived from the mlfb, the IsActiveFPlc check and the server OMS version.
 */
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils.SessionHandling
{
    public sealed class PlcIdentificationData
    {
        public string Mlfb { get; }

        public string Name { get; }

        public SimaticType Type { get; }

        public bool IsActiveFPlc { get; }

        public OMSVersion OmsVersion { get; }

        public PlcIdentificationData(string mlfb, string name, SimaticType type, bool isActiveFPlc, OMSVersion omsVersion)
        {
            Mlfb = mlfb;
            Name = name;
            Type = type;
            IsActiveFPlc = isActiveFPlc;
            OmsVersion = omsVersion;
        }
    }

}
