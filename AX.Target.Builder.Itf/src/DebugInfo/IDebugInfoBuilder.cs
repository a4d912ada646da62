using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    /// <summary>
    /// Debug information of one module.
    /// </summary>
    [PublicAPI]
    public interface IDebugInfoBuilder
    {
        /// <summary>
        ///     Get the root scope.
        /// </summary>
        [NotNull] IDebugScope GetRootScope();
    }
}
