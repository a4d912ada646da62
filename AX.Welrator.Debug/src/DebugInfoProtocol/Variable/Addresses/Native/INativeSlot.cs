#nullable enable

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native
{
    /// <summary>
    /// A native storage slot, identified by its kind, scope and number.
    /// </summary>
    internal interface INativeSlot: IAddress
    {
        /// <value>
        /// The slot kind
        /// </value>
        SlotKind Kind { get; }

        /// <value>
        /// The slot scope
        /// </value>
        SlotScope Scope { get; }

        /// <value>
        /// The number of the native slot
        /// </value>
        uint Number { get; }
    }
}
