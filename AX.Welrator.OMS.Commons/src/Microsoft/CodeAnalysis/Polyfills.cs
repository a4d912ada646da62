using System;

namespace Microsoft.CodeAnalysis
{
    /// <summary>Reserved for use by the compiler.</summary>
    internal sealed class EmbeddedAttribute : Attribute
    {
        /// <summary>
        /// Declared here because .NET Standard 2.0 does not ship these compiler attributes. Keeping
        /// them internal stops them clashing with other assemblies that declare the same types.
        /// </summary>
        public EmbeddedAttribute() { }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Reserved for use by the compiler.</summary>
    internal sealed class IsReadOnlyAttribute : Attribute
    {
        /// <summary>
        /// The compiler emits this for readonly structs and in parameters, so it must exist when
        /// targeting .NET Standard 2.0.
        /// </summary>
        public IsReadOnlyAttribute() { }
    }
}
