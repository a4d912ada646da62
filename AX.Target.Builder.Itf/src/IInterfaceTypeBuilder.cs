using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Builds an interface type step by step; every setter returns this builder for chaining.
    /// </summary>
    [PublicAPI]
    public interface IInterfaceTypeBuilder
    {
        /// <summary>
        /// The attribute is passed by reference as readonly.
        /// </summary>
        [NotNull] IInterfaceTypeBuilder AddAttribute(in Attribute attribute);
        
        /// <summary>
        /// Adds an inherited interface; can be called more than once for several bases.
        /// </summary>
        [NotNull] IInterfaceTypeBuilder AddBaseInterface([NotNull] IType @interface);

        /// <summary>
        /// Number of function slots of the interface; the slot numbers given to the resolver index
        /// into these.
        /// </summary>
        [NotNull] IInterfaceTypeBuilder SetFunctionCount(int count);

        /// <summary>
        /// Returns a type that can be referenced before Build, e.g. by members that point back to
        /// this interface.
        /// </summary>
        [NotNull] IType GetForwardDeclaration();

        /// <summary>
        /// Builds the type and returns a virtual function resolver.
        /// </summary>
        (IType, IVirtualFunctionResolver) Build();
    }
}
