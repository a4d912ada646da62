using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Operations on constant values evaluated while compiling, as opposed to IBasicBlockBuilder,
    /// which emits runtime code.
    /// </summary>
    [PublicAPI]
    public interface ICompileTimeBuilder
    {
        /// <summary>
        /// Converts a constant class instance into an instance of a superclass.
        /// </summary>
        [NotNull] IValue CreateInstanceConvert([NotNull] IType toType, [NotNull] IType fromType,
            [NotNull] IValue constClassInstance);
    }
}
