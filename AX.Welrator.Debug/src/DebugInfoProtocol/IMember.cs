namespace AX.Welrator.Debug.DebugInfoProtocol
{
    /// <summary>
    /// A debug info element that has a type.
    /// </summary>
    internal interface IMember : IDebugInfoElement
    {
        /// <summary>
        /// Gets the type of this member.
        /// </summary>
        ITypeInfoElement Type { get; }
    }
}
