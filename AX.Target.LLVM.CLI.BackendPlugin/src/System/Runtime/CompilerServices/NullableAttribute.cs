/*
 * Local definition of the attribute that records nullability as bytes. The single-byte constructor
 * wraps its value in a one-element array, while the array constructor stores the caller's array
 * reference unchanged; both expose the bytes through NullableFlags.
 */
namespace System.Runtime.CompilerServices;

using System.Diagnostics.CodeAnalysis;

#pragma warning disable CS0436
[AttributeUsage(
    AttributeTargets.Class |
    AttributeTargets.Event |
    AttributeTargets.Field |
    AttributeTargets.GenericParameter |
    AttributeTargets.Parameter |
    AttributeTargets.Property |
    AttributeTargets.ReturnValue,
    AllowMultiple = false,
    Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class NullableAttribute : Attribute
{
    public NullableAttribute(byte b)
    {
        this.NullableFlags = new byte[] { b };
    }

    public NullableAttribute(byte[] b)
    {
        this.NullableFlags = b;
    }

    public readonly byte[] NullableFlags;
}
