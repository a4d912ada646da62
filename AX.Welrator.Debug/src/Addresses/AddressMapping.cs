/*
 * Resolves a user access expression into symbol infos from debug information. The constructor
 * builds a name directory from the element map, a root routing over global names, and a table from
 * source location to code-location routings that also reach that global root. A symbol path starts
 * at the routing for the given location, or at the global root, and is walked one element at a
 * time through GetChildren. A direct address is bound to a single basic type found by name among
 * the global names. SourceLocationRemapping rewrites the table's keys in place, which changes the
 * locations that later lookups can match.
 */
using AX.Welrator.Debug.Addresses.Routings;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.Input.AccessExpressions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.Addresses
{
    internal class AddressMapping
    {
        private readonly ElementPhonebook _phonebook;
        private readonly NamespaceAddressMapping _globalNamesRouting;
        /// <summary>
        /// Several code-location elements may share one source location, so they are grouped under
        /// one key; PickStartRouting uses only the first element of each list.
        /// </summary>
        private readonly Dictionary<SourceLocation, List<IDebugTreeElement>> _codeLocationRoutings;

        public AddressMapping(IDebugElementMap elementMapping)
        {
            if (elementMapping is null)
            {
                throw new ArgumentNullException(nameof(elementMapping));
            }

            this._phonebook = new ElementPhonebook(elementMapping);
            this._globalNamesRouting = new NamespaceAddressMapping(this._phonebook.GlobalNames);

            // Each code-location element is keyed by the SourceLocation derived from it, so
            // grouping and later lookups depend on SourceLocation's equality.
            this._codeLocationRoutings = elementMapping.GetElements<CodeLocationElement>()
                .Select(codeLocElem => new { codeLocElem, sourceLoc = SourceLocation.FromCodeLocationElement(codeLocElem) })
                .GroupBy(a => a.sourceLoc, a => a.codeLocElem)
                .ToDictionary(y => y.Key, y => y.Select(z => (IDebugTreeElement)new CodeLocationAddressMapping(z, this._globalNamesRouting, elementMapping)).ToList());
        }

        public IEnumerable<ISymbolInfo> GetSymbolInfos(AccessExpression expression, SourceLocation location)
        {
            if (expression is null)
                throw new ArgumentNullException(nameof(expression));

            if (!expression.Valid)
                throw new InvalidMappingException("Expression invalid", AddressRoutingErrorCode.InvalidExpression);

            // A DebugInfoProtocolException raised while resolving is reported as
            // DebugInfoNotSupported. InvalidMappingException, and the NotSupportedException thrown
            // for other expression kinds, pass through unchanged.
            try
            {
                switch (expression)
                {
                    case AccessExpressionUserSymbolPath symbolPath:
                        var start = this.PickStartRouting(location);
                        return GetSymbolInfos(symbolPath, start);
                    case AccessExpressionUserDirectAddress directAddress:
                        return new List<ISymbolInfo> { this.GetSymbolInfo(directAddress) };
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (DebugInfoProtocol.DebugInfoProtocolException)
            {
                throw new InvalidMappingException("Debug information not supported", AddressRoutingErrorCode.DebugInfoNotSupported);
            }
        }

        private ISymbolInfo GetSymbolInfo(AccessExpressionUserDirectAddress directAddress)
        {

            // Checked in turn: exactly one type reference, a global name for it, exactly one type
            // entry under that name (non-type entries are ignored), a basic type and an equal bit
            // width. Each failure reports UnsupportedType.
            if (directAddress.TypeReference.Count != 1)
            {
                throw new InvalidMappingException("Type not supported", AddressRoutingErrorCode.UnsupportedType);
            }

            if (!this._phonebook.GlobalNames.SubEntries.TryGetValue(directAddress.TypeReference[0].Name, out var candidates))
            {
                throw new InvalidMappingException("Type not supported", AddressRoutingErrorCode.UnsupportedType);
            }

            var dbTypeList = candidates.Entries.OfType<ITypeInfoElement>().ToList();
            if (dbTypeList.Count != 1)
                throw new InvalidMappingException("Type ambiguous or not type found", AddressRoutingErrorCode.UnsupportedType);

            var type = dbTypeList[0];
            if (!type.IsBasicType)
            {
                throw new InvalidMappingException("Type not supported", AddressRoutingErrorCode.UnsupportedType);
            }

            if (type.BitWidth != directAddress.Properties.BitWidth)
            {
                throw new InvalidMappingException("Type does not match", AddressRoutingErrorCode.UnsupportedType);
            }
            // The checked conversion throws OverflowException instead of wrapping when the total
            // bit offset does not fit in ulong, for example when it is negative.
            DebugInfoProtocol.Variable.Addresses.Direct.DirectAreaAddress address = new(directAddress.Properties.Area, checked((ulong)directAddress.Properties.TotalBitOffset));
            return new SymbolInfo(directAddress.InputString, type, address);
        }

        private IEnumerable<ISymbolInfo> GetSymbolInfos(AccessExpressionUserSymbolPath symbolPath, IDebugTreeElement startRouting)
        {
            // Walks the path breadth-first and keeps every match, so ambiguous names fan out. If
            // two children match the first element, both are expanded for the second. With an
            // empty path, the start routing itself is the result.
            var candidates = new List<IDebugTreeElement> { startRouting };

            foreach (var pathElement in symbolPath.Path)
            {
                var nextCandidates = new List<IDebugTreeElement>();
                foreach (var subRouting in candidates)
                {
                    nextCandidates.AddRange(subRouting.GetChildren(pathElement));
                }

                if (!nextCandidates.Any())
                {
                    throw new InvalidMappingException($"No child found '{pathElement}'", AddressRoutingErrorCode.UnknownSymbol);
                }
                candidates = nextCandidates;
            }

            var symboleInfos = new List<ISymbolInfo>();

            // A single result that is not an ISymbolInfo fails the whole call, even when other
            // candidates resolve.
            foreach (var debugTreeElement in candidates)
            {
                if (debugTreeElement is not ISymbolInfo symbolInfo)
                {
                    throw new InvalidMappingException("No address found", AddressRoutingErrorCode.InvalidDataAddress);
                }

                symboleInfos.Add(symbolInfo);
            }

            return symboleInfos;
        }

        private IDebugTreeElement PickStartRouting(SourceLocation? location)
        {
            // A null location, or one with no code-location routing, falls back to the
            // global-names root.
            if (location is not null && this._codeLocationRoutings.TryGetValue(location, out var codeRouting))
            {
                return codeRouting.First();
            }
            return this._globalNamesRouting;
        }

        public void SourceLocationRemapping(string from, string to)
        {
            // Matches a prefix of the trimmed file name. The matches are copied to a list first,
            // because adding and removing keys while enumerating the dictionary would throw.
            var codeLocationsToRemap = _codeLocationRoutings.Where(codeLoc => codeLoc.Key.FileName.Trim().StartsWith(from)).ToList();
            if (!codeLocationsToRemap.Any())
            {
                throw new MonitorException($"No code location with base folder {from} was found!");
            }

            foreach (var (sourceLoc, debugTreeElements) in codeLocationsToRemap)
            {
                _codeLocationRoutings.Remove(sourceLoc);
                // Replace swaps every occurrence of from in the name: with from "C:/build" and to
                // "D:/work", "C:/build/src/a.st" becomes "D:/work/src/a.st". Add throws
                // ArgumentException if the new key already exists.
                _codeLocationRoutings.Add(sourceLoc with { FileName = sourceLoc.FileName.Replace(from, to) },
                    debugTreeElements);
            }
        }
    }
}
