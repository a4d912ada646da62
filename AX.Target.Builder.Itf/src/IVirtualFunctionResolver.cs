using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Resolves the implementation (slot) of a virtual function.
    /// </summary>
    [PublicAPI]
    public interface IVirtualFunctionResolver
    {
        /// <summary>
        /// Binds each function to its slot in the dispatch table; slots must lie within the
        /// declared function count.
        /// </summary>
        void ResolveVirtualFunctions([NotNull] IEnumerable<(int slot, IFunction function)> functions);
    }
}
