using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// A function body is assembled from basic blocks created here and added back with
    /// AddBasicBlock.
    /// </summary>
    [PublicAPI]
    public interface IFunction : IAttributable, IFinishable
    {
        /// <summary>
        /// Fully qualified name under which the function is created or declared in its module.
        /// </summary>
        FullyQualifiedName Name { get; }

        /// <summary>
        /// Each call returns a fresh block builder; its result is only part of the function once
        /// passed to AddBasicBlock.
        /// </summary>
        [NotNull] IBasicBlockBuilder CreateBasicBlockBuilder();

        /// <summary>
        /// Wraps a raw assembler string as a complete block, with no IBasicBlockBuilder involved;
        /// it still has to be added with AddBasicBlock.
        /// </summary>
        [NotNull] IBasicBlock CreateAssemblerBlock(string assembler);

        /// <summary>
        /// Blocks are added after being built; a jump target label is only reachable once its block
        /// has been added.
        /// </summary>
        void AddBasicBlock([NotNull] IBasicBlock basicBlock);

        /// <summary>
        ///     Creates a static value (i.e. a function level "static" variable).
        /// </summary>
        [NotNull] IValue CreateStaticNamedValue([NotNull] string name, [NotNull] IType type,
            [CanBeNull] IInitializer initializer = null);

        /// <summary>
        ///     Creates a retentive value (i.e. a function level "retain" variable).
        /// </summary>
        [NotNull] IValue CreateRetentiveNamedValue([NotNull] string name, [NotNull] IType type,
            [CanBeNull] IInitializer initializer = null);

        /// <summary>
        ///     Creates a constant immediate value.
        /// </summary>
        [NotNull] IValue CreateImmediate([NotNull] IType type, [NotNull] IReadOnlyList<byte> value);

        /// <summary>
        ///     Creates a named value.
        /// </summary>
        [NotNull] IValue CreateNamedValue([NotNull] string name, [NotNull] IType type,
            [CanBeNull] IInitializer initializer = null);

        /// <summary>
        ///     Presents a value that is placed at another Function.
        /// </summary>
        /// <param name="name">The name of the value.</param>
        /// <param name="type">The type of the value.</param>
        /// <returns>The external Value</returns>
        [NotNull] IValue CreateExternNamedValue(FullyQualifiedName name, [NotNull] IType type);

        /// <summary>
        /// Sets the initializer of the named value.
        /// </summary>
        void SetValueInitializer([NotNull] string name, [NotNull] IInitializer initializer);
    }
}
