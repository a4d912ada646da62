/*
 * Extends struct debug-info building with methods, each yielding its own function debug-info
 * builder.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    [PublicAPI]
    public interface IClassDIBuilder : IStructDIBuilder
    {
        [NotNull] IFunctionDIBuilder AddMethodDI([NotNull] IFunction method, [NotNull] DebugLocation location);
    }
}
