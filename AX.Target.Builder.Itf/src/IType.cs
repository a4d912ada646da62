/*
 * Describes a type by its qualified name and a default initializer that may not be null.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public interface IType
    {
        FullyQualifiedName Name { get; }

        [NotNull] IInitializer DefaultInitializer { get; }
    }
}
