using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// A builder to create method dispatch tables for classes.
    /// </summary>
    [PublicAPI]
    public interface IClassDescriptorBuilder
    {
        /// <summary>
        /// Returns this builder so calls can be chained; the base class is given as an already
        /// known type.
        /// </summary>
        [NotNull] IClassDescriptorBuilder SetBaseClass([NotNull] IType baseClass);

        /// <summary>
        /// Returns a resolver through which the functions implementing the added interface are
        /// bound to their slots.
        /// </summary>
        [NotNull] IImplementationResolver AddInterface([NotNull] IType interfaceType);

        /// <summary>
        /// Number of virtual function slots in the dispatch table; slot numbers passed later to the
        /// resolver fall within this count.
        /// </summary>
        [NotNull] IClassDescriptorBuilder SetVirtualFunctionCount(int count);

        /// <summary>
        /// Finishes the descriptor; the returned resolver fills the virtual slots reserved by
        /// SetVirtualFunctionCount.
        /// </summary>
        [NotNull] IVirtualFunctionResolver Build();
    }
}
