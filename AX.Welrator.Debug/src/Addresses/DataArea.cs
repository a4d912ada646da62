namespace AX.Welrator.Debug.Addresses
{

    /// <summary>
    /// A value that indicates what data area an <see cref="Address"/> can work on.
    /// </summary>
    public enum DataArea
    {
        /// <summary>
        /// Data areas an address can refer to.
        /// </summary>
        Input,

        Output,

        Memory,

        TsL,
    }
}
