namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// Defines the scope an <see cref="Address"/> can work on.
    /// </summary>
    public enum NativeScope
    {
        /// <summary>
        /// Scopes an address can refer to.
        /// </summary>
        Global, 

        Local,

        Block,

        Call, 
    }
}
