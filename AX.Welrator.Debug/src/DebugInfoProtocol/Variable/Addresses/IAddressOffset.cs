namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses
{
    /// <summary>
    /// This interface describes a relative address to a base address. <para />
    /// This can only be used to access bit memory areas (offset = byte)
    /// </summary>
    internal interface IAddressOffset
    {
        /// <summary>
        /// The relative offset in bytes of this address to its base address
        /// </summary>
        ulong Offset { get; }

        /// <summary>
        /// Creates a new address with an relative offset in bytes. <para />
        /// The base address is this absolute address
        /// </summary>
        IAddress CreateAddressWithOffset(ulong relativeOffset);
    }
}
