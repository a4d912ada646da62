/*
 * Builds a structured type step by step: attribute and member calls return the same builder so
 * they can be chained, and Build returns the finished IType. GetForwardDeclaration also returns an
 * IType, without calling Build.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    ///     Builder for structured types.
    /// </summary>
    [PublicAPI]
    public interface IStructuredTypeBuilder
    {
        [NotNull] IStructuredTypeBuilder AddAttribute(in Attribute attribute);

        /// <summary>
        /// The class descriptor builder's Build returns an IVirtualFunctionResolver.
        /// </summary>
        [NotNull] IClassDescriptorBuilder GetClassDescriptorBuilder();

        [NotNull]
        IStructuredTypeBuilder AddStartMember([NotNull] string name, [NotNull] IType memberType,
            [CanBeNull] IInitializer defaultInitializer = null);

        [NotNull]
        IStructuredTypeBuilder AddMember([NotNull] string name, [NotNull] IType memberType,
            [CanBeNull] IInitializer defaultInitializer = null);

        /// <summary>
        /// The attribute goes to the member given by name, not to the type itself.
        /// </summary>
        [NotNull]
        IStructuredTypeBuilder AddMemberAttribute(in Attribute attribute, [NotNull] string name);

        [NotNull] IType GetForwardDeclaration();

        [NotNull] IType Build();
    }
}
