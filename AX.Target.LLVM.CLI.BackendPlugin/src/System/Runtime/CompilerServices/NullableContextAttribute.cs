/*
 * Local definition of the attribute that carries one nullability byte for a type or method scope,
 * stored unchanged in Flag. It is allowed at most once per target and is not inherited.
 */
namespace System.Runtime.CompilerServices;

using System.Diagnostics.CodeAnalysis;

#pragma warning disable CS0436
[AttributeUsage(
    AttributeTargets.Class |
    AttributeTargets.Delegate |
    AttributeTargets.Interface |
    AttributeTargets.Method |
    AttributeTargets.Struct,
    AllowMultiple = false,
    Inherited = false)]
[ExcludeFromCodeCoverage]
internal sealed class NullableContextAttribute : Attribute
{
    public NullableContextAttribute(byte b)
    {
        this.Flag = b;
    }

    public readonly byte Flag;
}
