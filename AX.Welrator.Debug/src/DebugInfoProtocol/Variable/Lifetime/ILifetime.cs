using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Lifetime
{
    /// <summary>
    /// A variable can have multiple lifetimes. The start and end of the lifetime are given in sac. <para />
    /// A lifetime describes the absolute address of a variable
    /// </summary>
    internal interface ILifetime
    {
        /// <summary>
        /// The start of a variable. 
        /// </summary>
        uint StartSac { get; }
        
        /// <summary>
        /// The end of a variable.
        /// </summary>
        uint EndSac { get; }

        /// <summary>
        /// The absolute address of the variable
        /// </summary>
        IAddress Address { get; }
    }
}
