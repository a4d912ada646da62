using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Specifies the nullability of the target.
    /// <para>A non-default constructor is useful when the attribute is repeated
    /// on a single target, each time with a different value.
    /// That is useful for type parameters, base types and nested levels
    /// of arrays, tuples, and constructed types.</para>
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field |
        AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// The nullability of the target.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Initializes with a single `byte` value.
        /// </summary>
        public NullableAttribute(byte p)
        {
            // One flag applies to the whole target type.
            this.NullableFlags = new[] { p };
        }

        /// <summary>
        /// Initializes with an array of the type's `byte` equivalents.
        /// Useful for complex types, such as `Task&lt;Tuple&lt;string, string?&gt;&gt;` or `string?[]`.
        /// </summary>
        public NullableAttribute(byte[] p)
        {
            // Holds one flag per nested type position, in order.
            this.NullableFlags = p;
        }
    }
}
