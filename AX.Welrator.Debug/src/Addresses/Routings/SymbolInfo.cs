/*
 * Holds one resolved symbol as a dotted path, type and address, and derives child symbols from it.
 * Named children take a member's type and add the member's relative bit offset to this symbol's
 * offset address. Indexed children are produced by IndexedSymbolsGenerator from the path's
 * indices. Both constructors reject ref types, so no symbol in this chain has one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AX.Welrator.Debug.Addresses.Routings.Helpers;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using AX.Welrator.Debug.DebugInfoProtocol.Variable;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses.Routings {
    class SymbolInfo : ISymbolInfo {
        public string SymbolPath { get; }
        public ITypeInfoElement TypeInfo { get; }
        public IAddress Address { get; }

        /// <summary>
        /// Resolves the variable's address for the given sac from its lifetimes; a null sac is
        /// passed on unchanged.
        /// </summary>
        public SymbolInfo(string symbolPath, IVariable variable, uint? sac) {
            TypeInfo = variable.Type;
            if(TypeInfo.IsRefType) {
                throw new InvalidMappingException("Ref-Types are not supported", AddressRoutingErrorCode.UnsupportedType);
            }
            SymbolPath = symbolPath;
            Address = LifetimeEvaluation.EvaluateLifetimeAddress(variable.Address, variable.Lifetimes, sac);
        }

        /// <summary>
        /// Used for members, whose address has already been computed from the parent's offset
        /// address.
        /// </summary>
        internal SymbolInfo(string symbolPath, ITypeInfoElement typeInfo, IAddress address) {
            if(typeInfo.IsRefType) {
                throw new InvalidMappingException("Ref-Types are not supported", AddressRoutingErrorCode.UnsupportedType);
            }
            TypeInfo = typeInfo;
            SymbolPath = symbolPath;
            Address = address;
        }

        private IEnumerable<ISymbolInfo> GetIndexedChildren(IndexedSymbolPathElement indexedSymbolPathElement) {
            var childGenerator = new IndexedSymbolsGenerator(this);
            return childGenerator.GetSymbols(indexedSymbolPathElement.Indices);
        }

        private IEnumerable<IDebugTreeElement> GetNamedChildren(string childName) {
            // The offset check comes before the member lookup, so a non-offset address throws even
            // for a name that is not a member.
            if(!(Address is IAddressOffset offsetAddress)) {
                throw new InvalidMappingException("Address type not of type IOffset", AddressRoutingErrorCode.InvalidDataAddress);
            }

            var result = new List<IDebugTreeElement>();

            // An unknown member gives an empty list, which CodeLocationAddressMapping takes as a
            // reason to try the namespace instead.
            if(TypeInfo.TryGetMember(childName, out var member)) {
                // Path "A.b" with member "c" becomes "A.b.c"; with a null path it is just "c".
                var symbol = new SymbolInfo(
                    SymbolPath == null ? childName : SymbolPath + "." + childName,
                    member.Type,
                    offsetAddress.CreateAddressWithOffset(member.RelativeBitOffset));
                result.Add(symbol);
            }

            return result;
        }

        public IEnumerable<IDebugTreeElement> GetChildren(SymbolPathElement pathElement) {
            if(pathElement is NamedSymbolPathElement namedPathElement) {
                return GetNamedChildren(namedPathElement.Name);
            }
            if(pathElement is IndexedSymbolPathElement indexedPathElement) {
                return GetIndexedChildren(indexedPathElement);
            }
            // Any other kind of path element is rejected with UnknownSymbol.
            throw new InvalidMappingException("Path is not a NamedSymbol or IndexedSymbol", AddressRoutingErrorCode.UnknownSymbol);
        }

        /// <summary>
        /// Two symbols are equal when path, type and address all match; the path uses ordinal
        /// string equality.
        /// </summary>
        public bool Equals([AllowNull] ISymbolInfo other) {
            if(other == null) {
                return false;
            }
            if(SymbolPath == other.SymbolPath && TypeInfo.Equals(other.TypeInfo) && Address.Equals(other.Address)) {
                return true;
            }
            return false;
        }
    }
}
