using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    /// <summary>
    /// Collects debug information for one function; Build must be called after all entries are
    /// added.
    /// </summary>
    [PublicAPI]
    public interface IFunctionDIBuilder
    {
        /// <summary>
        ///     Create a "this" debug information for a method of a class.
        /// </summary>
        void AddThisDI([NotNull] string name, [NotNull] IType type);

        /// <summary>
        ///     Create a "return" debug information
        /// </summary>
        void AddReturnDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        ///     Create a "parameter" debug information
        /// </summary>
        void AddParameterDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        ///     Create a local variable debug information
        /// </summary>
        void AddLocalVariableDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        ///     Create a static variable debug information
        /// </summary>
        void AddStaticVariableDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        /// Create a retentive variable debug information
        /// </summary>
        void AddRetentiveVariableDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        /// Finish building of the function data
        /// </summary>
        void Build();
    }
}
