using JetBrains.Annotations;
using SemanticVersioning;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// General code builder (LLVM, ST, etc.)
    /// </summary>
    [PublicAPI]
    public interface IBuilder
    {
        /// <summary>
        /// Each call returns a new module under the given name; the name is passed by reference as
        /// readonly.
        /// </summary>
        [NotNull] IModule AddModule(in FullyQualifiedName fullyQualifiedName);
        
        /// <summary>
        /// Identifies which back end sits behind this interface, so shared driver code can branch
        /// without knowing the concrete builder type.
        /// </summary>
        [NotNull] string TargetId { get; } // "llvm", "st", etc.
        
        /// <summary>
        /// Semantic version of the binary interface the generated code follows; callers compare it
        /// before mixing output of different builders.
        /// </summary>
        [NotNull] Version AbiVersion { get; }
    }
}
