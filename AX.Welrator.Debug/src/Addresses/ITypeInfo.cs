/*
 * Exposes a type's shape: its names, bit width, and flags for basic, string, array, composite,
 * enum and reference kinds, plus array dimensions and element type.
 */
namespace AX.Welrator.Debug.Addresses
{
    internal interface ITypeInfo
    {
        bool IsBasicType { get; }
        uint BitWidth { get; }
        string FullName { get; }
        string Name { get; }
        bool IsStringType { get; }
        bool IsWStringType { get; }
        bool IsArrayType { get; }
        int ArrayDimensions { get; }
        uint ArrayElementsCount { get; }
        bool IsCompositeType { get; }
        bool IsEnumType { get; }
        bool IsRefType { get; }
        ITypeInfo ElementType { get; }
    }
}
