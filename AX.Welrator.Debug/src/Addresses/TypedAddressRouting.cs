/*
 * Shared base for routings that know their type, turning member and index accesses into child
 * routings. A member name found in the type yields a QualifiedSubAddressRouting at the member's
 * relative bit offset, while an unknown name yields null. Indexing checks the expression against
 * the type's declared dimensions before handing off to IndexedSubAddressRouting.
 */
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Addresses
{
    internal abstract class TypedAddressRouting : AddressRouting
    {
        protected ITypeInfoElement TypeInfoElement { get; }

        public TypedAddressRouting(ITypeInfoElement typeInfo)
        {
            this.TypeInfoElement = typeInfo;
        }

        public override ITypeInfo TypeInfo => TypeInfoElement;

        public override AddressRouting? GetChildByName(AccessExpression expression, string name)
        {
            if (TypeInfoElement.TryGetMember(name, out var member))
            {
                return new QualifiedSubAddressRouting(this, member.Type, name, member.RelativeBitOffset);
            }

            return null;
        }

        public override AddressRouting? GetChildByIndex(AccessExpression expression, IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            var indexRanges = TypeInfoElement.IndexRanges;
            // A type without index ranges is not an array, so null is returned instead of an error
            // routing.
            if (indexRanges == null)
            {
                return null;
            }

            // Matching counts also ensure that MoveNext below never runs past the last range.
            if (indexRanges!.Count != indices.Count)
            {
                return new InvalidAddressRouting(expression, "Dimension of array does not match dimension of expression", AddressRoutingErrorCode.DimensionCountOfArrayDoesNotMatch);
            }

            using (var bounds = indexRanges!.GetEnumerator())
            {
                foreach (var item in indices)
                {
                    bounds.MoveNext();

                    if (item is IndexedSymbolPathElementIndexNumber number)
                    {
                        // Bounds are inclusive, e.g. range 1..3 accepts 3 and rejects 0 and 4.
                        if (number.Value < bounds.Current.Lower || number.Value > bounds.Current.Upper)
                        {
                            return new InvalidAddressRouting(expression, "Index out of range", AddressRoutingErrorCode.ElementOfArrayIsOutOfBoundary);
                        }
                    }
                    else if (item is IndexedSymbolPathElementIndexWildcard)
                    {
                        // Nothing to check here
                    }
                    else
                    {
                        return new InvalidAddressRouting(expression, "Thins kind of index access is not supported", AddressRoutingErrorCode.InternalImplementationError);
                    }
                }

                // Wildcards pass unchecked here because IndexedSubAddressRouting later iterates
                // them across the whole range.
                return new IndexedSubAddressRouting(this, TypeInfoElement.IndexedElementType, indices, indexRanges!);
            }
        }
    }
}
