using System.Collections.Generic;
using AX.Target.Builder.Itf.DebugInfo;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// A compilation unit: owns its type system, functions, global variables and debug information.
    /// </summary>
    [PublicAPI]
    public interface IModule : IFinishable
    {
        /// <summary>
        /// Name given to IBuilder.AddModule.
        /// </summary>
        FullyQualifiedName Name { get; }

        /// <summary>
        /// Types used by this module's functions and variables come from this type system.
        /// </summary>
        [NotNull] ITypeSystem TypeSystem { get; }

        /// <summary>
        /// Builder for compile-time constant operations within this module.
        /// </summary>
        [NotNull] ICompileTimeBuilder GetCompileTimeBuilder();

        /// <summary>
        /// Entry point to the module's debug information, starting at its root scope.
        /// </summary>
        [NotNull] IDebugInfoBuilder GetDebugInfoBuilder();

        #region Functions
        /// <summary>
        ///     Creates an entry function.
        /// </summary>
        [NotNull] IFunction AddEntryFunction(
            FullyQualifiedName name,
            Scheduling scheduling,
            [CanBeNull] Parameter returnParameter = null,
            [CanBeNull] [ItemNotNull] IReadOnlyList<Parameter> parameters = null,
            AttributeContainer attributes = default);

        /// <summary>
        ///     Creates an entry function with a task configuration.
        /// </summary>
        [NotNull] IFunction AddEntryFunctionWithTaskConfiguration(
            FullyQualifiedName name,
            TaskConfiguration taskConfiguration,
            [CanBeNull] Parameter returnParameter = null,
            [CanBeNull] [ItemNotNull] IReadOnlyList<Parameter> parameters = null,
            AttributeContainer attributes = default);

        /// <summary>
        ///     Creates a local function.
        ///     A private function cannot be called outside of this module.
        /// </summary>
        [NotNull] IFunction AddFunction(
            FullyQualifiedName name,
            [CanBeNull] Parameter returnParameter = null,
            [CanBeNull] [ItemNotNull] IReadOnlyList<Parameter> parameters = null,
            AttributeContainer attributes = default);

        /// <summary>
        ///     Declares an external function.
        /// </summary>
        [NotNull] IFunction AddExternFunction(
            FullyQualifiedName name,
            [CanBeNull] Parameter returnParameter = null,
            [CanBeNull] [ItemNotNull] IReadOnlyList<Parameter> parameters = null,
            AttributeContainer attributes = default);

        /// <summary>
        ///     Creates a local function without a modifiable prototype.
        ///     This kind of function can be used for recursive call graphs
        ///     in generic types.
        /// </summary>
        [NotNull] IFunction AddPrototypeFunction(
            FullyQualifiedName name,
            [CanBeNull] Parameter returnParameter = null,
            [CanBeNull] [ItemNotNull] IReadOnlyList<Parameter> parameters = null,
            AttributeContainer attributes = default);
        #endregion

        #region Variables
        /// <summary>
        ///     Creates a global variable.
        /// </summary>
        [NotNull] IValue CreateGlobalVariable(FullyQualifiedName fullyQualifiedName, [NotNull] IType type,
            [CanBeNull] IInitializer initializer = null, AttributeContainer attributes = default);

        /// <summary>
        ///     Creates a global variable placed in a global memory area at a given offset.
        /// </summary>
        [NotNull] IValue CreateGlobalVariable(FullyQualifiedName name, [NotNull] IType type,
            GlobalMemoryArea globalMemory, Offset offset);

        /// <summary>
        /// A module-level retain variable; without an initializer the type's default initializer is
        /// the one known to apply.
        /// </summary>
        [NotNull] IValue CreateRetentiveVariable(FullyQualifiedName fullyQualifiedName, [NotNull] IType type,
            [CanBeNull] IInitializer initializer = null);
        #endregion

        /// <summary>
        /// Sets the initializer of the variable.
        /// </summary>
        void SetVariableInitializer(FullyQualifiedName name, [NotNull] IInitializer initializer);
    }
}
