using AX.Welrator.Debug.Addresses;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Captures a Siemens area address.
    /// </summary>
    record ProtocolAreaAddress(DataArea Area, ulong BitOffset) : ProtocolAddress
    {
        /// <summary>
        /// Area plus a bit offset inside that area.
        /// </summary>
        public override bool Valid => true;
    }
}
