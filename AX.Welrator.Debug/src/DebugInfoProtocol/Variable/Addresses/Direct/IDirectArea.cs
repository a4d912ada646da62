namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct
{
    /// <summary>
    /// A direct address that can also serve as a base for element offsets.
    /// </summary>
    internal interface IDirectArea : IAddress, IAddressOffset
    {
        /// <summary>
        /// The Area this direct address refers to
        /// </summary>
        DirectArea Area { get; }
    }
}
