/*
 * Walks a tree of phonebook entries one name per call. A named sub-entry that holds a variable
 * becomes a SymbolInfo whose path is prefixed with this entry's dotted namespace path. Any other
 * sub-entry becomes a new NamespaceAddressMapping for the next path step. An unknown name yields
 * no children, so callers see an empty sequence rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.DebugInfoProtocol.Variable;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses.Routings {
    class NamespaceAddressMapping : IDebugTreeElement {
        /// <summary>
        /// Cached dotted path of this entry, built on first use of SymbolPath.
        /// </summary>
        private string _symbolPath;

        private ElementPhonebook.PhonebookEntry Phonebook { get; }

        public NamespaceAddressMapping(ElementPhonebook.PhonebookEntry phonebook) {
            Phonebook = phonebook ?? throw new ArgumentNullException(nameof(phonebook));
        }

        public string SymbolPath => _symbolPath ??= CreateSymbolPath();

        private string CreateSymbolPath() {
            var names = new List<string>();
            var entry = Phonebook;
            // Climbs towards the root and stops at an entry with no name; root (no name) > "A" >
            // "B" gives "A.B".
            while(entry != null && entry.Name != null) {
                names.Insert(0, entry.Name);
                entry = entry.Parent;
            }
            return string.Join('.', names);
        }

        /// <summary>
        /// At the root the path is empty, so the variable keeps its bare name; otherwise "A.B" and
        /// "v" give "A.B.v".
        /// </summary>
        private string GenVarName(string currentUserSymbolName, string name) {
            if(string.IsNullOrEmpty(currentUserSymbolName)) {
                return name;
            }
            return currentUserSymbolName + "." + name;
        }

        public IEnumerable<IDebugTreeElement> GetChildren(SymbolPathElement symbolPathElement) {
            if(!(symbolPathElement is NamedSymbolPathElement namedPathElement)) {
                throw new InvalidMappingException("Path is not a NamedSymbol", AddressRoutingErrorCode.UnknownSymbol);
            }

            // A missing name leaves subEntry null, handled by the check below.
            Phonebook.SubEntries.TryGetValue(namedPathElement.Name, out var subEntry);

            if(subEntry == null) {
                return Enumerable.Empty<IDebugTreeElement>();
            }
            if(subEntry.TryGetVariableElement(out var variableElement)) {
                var nsVarName = GenVarName(SymbolPath, variableElement.Name);
                // Namespace variables get a null sac, unlike locals, which pass their code
                // location's Sac.
                return new List<IDebugTreeElement> { new SymbolInfo(nsVarName, variableElement, null) };
            }

            return new List<IDebugTreeElement> { new NamespaceAddressMapping(subEntry) };
        }
    }
}
