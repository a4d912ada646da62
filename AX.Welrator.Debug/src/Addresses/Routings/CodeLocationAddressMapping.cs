/*
 * Resolves a name at a code location in three steps: a local variable of the location's function,
 * then a member reached through a composite "this" variable, then the root namespace. The local
 * variables and their case-insensitive name lookup are built lazily on the first GetChildren call
 * and kept for later calls. Local results carry the location's Sac, so their addresses are
 * evaluated against that instruction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Variable;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses.Routings {
    class CodeLocationAddressMapping : IDebugTreeElement {
        private const string THIS_POINTER_VARIABLE_NAME = "this";

        private readonly CodeLocationElement _codeLocation;

        private readonly NamespaceAddressMapping _rootNamespace;

        private readonly IDebugElementMap _elementMapping;

        /// <summary>
        /// Both are deferred so that scanning all variable elements happens only if a path is
        /// resolved.
        /// </summary>
        private readonly Lazy<List<VariableElement>> _localFunctionVariables;
        private readonly Lazy<Dictionary<string, VariableElement>> _localRoutings;

        public CodeLocationAddressMapping(CodeLocationElement codeLocation, NamespaceAddressMapping rootNamespace, IDebugElementMap elementMapping) {
            if(codeLocation == null) {
                throw new ArgumentNullException(nameof(codeLocation));
            }
            if(rootNamespace == null) {
                throw new ArgumentNullException(nameof(rootNamespace));
            }
            if(elementMapping == null) {
                throw new ArgumentNullException(nameof(elementMapping));
            }

            _codeLocation = codeLocation;
            _rootNamespace = rootNamespace;
            _elementMapping = elementMapping;

            // The casts make this a reference comparison: only variables whose parent is this
            // exact function object count as locals.
            _localFunctionVariables = new Lazy<List<VariableElement>>(() => _elementMapping.GetElements<VariableElement>()
                .Where(z => (object)z.Parent == (object)_codeLocation.Function)
                .ToList());

            // Names are keys without regard to case, so two locals named "x" and "X" make
            // ToDictionary throw when the lookup is first used.
            _localRoutings = new Lazy<Dictionary<string, VariableElement>>(() => _localFunctionVariables.Value
                .ToDictionary(z => z.Name, z => z, StringComparer.OrdinalIgnoreCase));
        }

        public IEnumerable<IDebugTreeElement> GetChildren(SymbolPathElement pathElement) {
            if(!(pathElement is NamedSymbolPathElement namedPathElement)) {
                throw new InvalidMappingException("Path is not a NamedSymbol", AddressRoutingErrorCode.UnknownSymbol);
            }

            // A local variable shadows a member of "this" and a namespace entry with the same
            // name.
            if(_localRoutings.Value.TryGetValue(namedPathElement.Name, out var localVariable)) {
                return new List<IDebugTreeElement> { new SymbolInfo(localVariable.Name, localVariable, _codeLocation.Sac) };
            }
            if(_localRoutings.Value.TryGetValue(THIS_POINTER_VARIABLE_NAME, out var thisVariable) &&
                thisVariable.Type is CompositeTypeinfoElement) {
                // A null path makes member paths start at the bare member name, as if "this." were
                // implied.
                var childDebugInfo = new SymbolInfo(null, thisVariable, _codeLocation.Sac);
                var childRoutings = childDebugInfo.GetChildren(pathElement);
                // An empty result falls through to the namespace; exceptions from the member
                // lookup, such as a non-offset address, are not caught here.
                if(childRoutings.Any()) {
                    return childRoutings;
                }
            }
            return _rootNamespace.GetChildren(pathElement);
        }
    }
}
