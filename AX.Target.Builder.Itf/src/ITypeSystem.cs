/*
 * Gives the fixed scalar types as properties, plus factories for derived types and initializers.
 * Pointer, string, alias and unbound array types come straight from a factory call. Structured,
 * array and interface types come from builders; the interface builder's Build returns the type
 * together with a virtual function resolver. The initializer factories follow these kinds and can
 * be nested, since array and structured initializers are put together from element or per-member
 * initializers.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public interface ITypeSystem
    {
        [NotNull] IType Bool { get; }

        [NotNull] IType Byte8 { get; }

        [NotNull] IType Byte16 { get; }

        [NotNull] IType Byte32 { get; }

        [NotNull] IType Byte64 { get; }

        [NotNull] IType Int8 { get; }

        [NotNull] IType Int16 { get; }

        [NotNull] IType Int32 { get; }

        [NotNull] IType Int64 { get; }

        [NotNull] IType UInt8 { get; }

        [NotNull] IType UInt16 { get; }

        [NotNull] IType UInt32 { get; }

        [NotNull] IType UInt64 { get; }

        [NotNull] IType Float { get; }

        [NotNull] IType Double { get; }

        [NotNull] IType Char { get; }

        [NotNull] IType WChar { get; }

        [NotNull] IType CreatePointerType(in FullyQualifiedName name, [NotNull] IType pointeeType);

        /// <summary>
        /// The capacity is unsigned, so it cannot be negative. The character type is passed
        /// separately, for example Char or WChar.
        /// </summary>
        [NotNull] IType CreateStringType(FullyQualifiedName name, [NotNull] IType charType, uint capacity);

        [NotNull] IStructuredTypeBuilder CreateStructuredTypeBuilder(in FullyQualifiedName name);

        [NotNull] IArrayTypeBuilder CreateArrayTypeBuilder(in FullyQualifiedName name, [NotNull] IType elementType);

        [NotNull] IInterfaceTypeBuilder CreateInterfaceTypeBuilder(in FullyQualifiedName name);

        /// <summary>
        ///     This creates an alias type which references a base type.
        ///     The name has an impact on mangling.
        /// </summary>
        [NotNull] IType CreateAliasType(FullyQualifiedName name, [NotNull] IType baseType);

        /// <summary>
        /// Takes a dimension count and no bounds, unlike the array type builder.
        /// </summary>
        [NotNull] IType CreateUnboundArrayType(FullyQualifiedName name, int dimensions, [NotNull] IType elementType);

        /// <summary>
        ///     This adds an already build type to the module.
        /// </summary>
        void AddType([NotNull] IType type);

        /// <summary>
        ///     This requests a module-level type with a given name.
        /// </summary>
        [CanBeNull] IType GetType(in FullyQualifiedName name);

        /// <summary>
        /// Takes the value as a raw byte list, the same way IFunction.CreateImmediate does.
        /// </summary>
        [NotNull] IInitializer CreateScalarInitializer([NotNull] IType type, [NotNull] IReadOnlyList<byte> bytes);

        [NotNull] IInitializer CreateArrayInitializer([NotNull] IType type,
            [NotNull] IEnumerable<IInitializer> elementInitializers);

        /// <summary>
        /// Unlike the other factories, the result is not marked NotNull. Each initializer is paired
        /// with the qualified name of the member it sets.
        /// </summary>
        IInitializer CreateStructuredTypeInitializer([NotNull] IType type,
            [NotNull] IReadOnlyList<(FullyQualifiedName memberName, IInitializer initializer)> memberInitializers);

        [NotNull] IInitializer CreateReferenceInitializer([NotNull] IType referenceType, [NotNull] IValue referencedValue);

        [NotNull] IInitializer CreateStringInitializer([NotNull] IType stringType, byte[] initialValue);
    }
}
