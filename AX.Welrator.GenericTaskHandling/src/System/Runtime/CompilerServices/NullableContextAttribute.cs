using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Specifies the default nullability for all referene types in the body of the target.
    /// <para>This attribute, and its constructor, is `internal` because the C# compiler
    /// only uses it to decorate compiler-generated members, and should not be used elsewhere.
    /// However, feel free to decompile and inspect it.</para>
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Struct | AttributeTargets.Delegate | AttributeTargets.Interface,
        AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Specifies the default nullablity for the target.
        /// </summary>
        public readonly byte Flag;

        /// <summary>
        /// Initializes the attribute with the specified nullability <paramref name="p"/>.
        /// </summary>
        public NullableContextAttribute(byte p)
        {
            // The default applies to every reference type inside the target unless a
            // NullableAttribute overrides it.
            this.Flag = p;
        }
    }
}
