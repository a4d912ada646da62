namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// The base class for all addresses to be used in DAP. Mainly used for copy constructors.
    /// </summary>
    abstract record ProtocolAddress
    {
        /// <summary>
        /// Checks if this is an valid address
        /// </summary>
        public abstract bool Valid { get; }
    }
}
