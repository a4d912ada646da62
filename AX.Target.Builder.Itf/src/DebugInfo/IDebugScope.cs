using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    /// <summary>
    /// Debug information nests by scope; namespaces return a new child scope.
    /// </summary>
    [PublicAPI]
    public interface IDebugScope
    {
        /// <summary>
        ///     Creates a namespace debug information
        /// </summary>
        [NotNull] IDebugScope AddNamespaceDI([NotNull] string name);

        /// <summary>
        ///     Creates a global scoped variable debug information.
        /// </summary>
        void AddGlobalVariableDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a retentive scoped variable debug information.
        /// </summary>
        void AddRetentiveVariableDI([NotNull] string name, [NotNull] IType type, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a function debug information.
        /// </summary>
        [NotNull] IFunctionDIBuilder AddFunctionDI([NotNull] IFunction function, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a class debug information.
        /// </summary>
        [NotNull] IClassDIBuilder AddClassDI([NotNull] IType classType, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a struct debug information
        /// </summary>
        [NotNull] IStructDIBuilder AddStructDI(IType structType, DebugLocation location);

        /// <summary>
        ///     Creates an array debug information
        /// </summary>
        void AddArrayDI([NotNull] IType arrayType, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a string debug information
        /// </summary>
        void AddStringDI([NotNull] IType stringType, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates an enum debug information
        /// </summary>
        IEnumDIBuilder AddEnumDI([NotNull] IType enumType, [NotNull] DebugLocation location);

        /// <summary>
        ///     Creates a scalar debug information
        /// </summary>
        void AddScalarDI([NotNull] IType scalarType, [NotNull] string typeName);
    }
}
