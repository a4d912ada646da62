namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// Describes how a <see cref="Address"/> is accessed natively.
    /// </summary>
    public enum NativeSlotLocation
    {
        /// <summary>
        /// Native access widths and kinds for an address.
        /// </summary>
        Bit,

        Slot8,

        Slot16,

        Slot32,

        Slot64,

        Real,

        Pointer,
    }
}
