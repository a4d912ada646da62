using JetBrains.Annotations;

using System.Collections.Generic;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Resolves the function implementation of an interface.
    /// </summary>
    [PublicAPI]
    public interface IImplementationResolver
    {
        /// <summary>
        /// Each pair maps a slot of the interface's function table to the function that implements
        /// it.
        /// </summary>
        void BindImplementations([NotNull] IType interfaceType, 
            [NotNull] IEnumerable<(int slot, IFunction function)> implementations);
    }
}
