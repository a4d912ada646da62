/*
 * Declares internal attribute types in the Microsoft.CodeAnalysis and
 * System.Runtime.CompilerServices namespaces, so nullable-reference annotations can be recorded in
 * metadata even when the target framework lacks these types. Because they are internal, they stay
 * private to this assembly.
 */
using System;

namespace Microsoft.CodeAnalysis
#pragma warning disable 1591
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class EmbeddedAttribute : Attribute { }
}

namespace System.Runtime.CompilerServices
{
    // ReSharper disable once MemberHidesStaticFromOuterClass
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field |
        AttributeTargets.GenericParameter | AttributeTargets.Parameter |
        AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false
    )]
    internal sealed class NullableAttribute : Attribute
    {
        // Fields
        public readonly byte[] NullableFlags;

        // Constructors
        public NullableAttribute(byte flag) => NullableFlags = new[] { flag };

        /// <summary>
        /// Takes one flag per position in the annotated type, for when its parts differ in
        /// nullability.
        /// </summary>
        public NullableAttribute(byte[] flags) => NullableFlags = flags;
    }

    // ReSharper disable once MemberHidesStaticFromOuterClass
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface |
        AttributeTargets.Method | AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false
    )]
    internal sealed class NullableContextAttribute : Attribute
    {
        // Fields
        public readonly byte Flag;

        // Constructors
        public NullableContextAttribute(byte flag)
        {
            // Sets the default nullability for members of the annotated type or method that have
            // no NullableAttribute of their own.
            Flag = flag;
        }
    }
}
#pragma warning restore 1591
