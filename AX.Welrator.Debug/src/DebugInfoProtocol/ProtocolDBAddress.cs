namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// Captures a data block address.
    /// </summary>
    record ProtocolDBAddress(uint BlockNumber, ulong BitOffset) : ProtocolAddress
    {
        /// <summary>
        /// Block number plus a bit offset within that block.
        /// </summary>
        public override bool Valid => true;
    }
}
