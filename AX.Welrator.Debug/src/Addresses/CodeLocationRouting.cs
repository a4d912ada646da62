/*
 * Resolves the names that a debug expression uses at one code location. A name is looked up first
 * among the local variables of the location's function, then among the members reached through a
 * composite "this" local, and last in the root namespace. Index lookups go straight to the root
 * namespace. The local lookups are built lazily from the element mapping on first use. The
 * location itself has no address: it is never Valid and has an empty address list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Debug.Addresses {

	[DebuggerDisplay("CodeLocation: {_codeLocation.Name}")]
	internal class CodeLocationRouting: AddressRouting {

		private const string MAGIC_THIS_POINTER = "this";

		private readonly CodeLocationElement _codeLocation;

		private readonly NamespaceRouting _rootNamespace;
		private readonly DebugElementMapping _elementMapping;

		private readonly Lazy<List<VariableElement>> _localFunctionVariables;
		private readonly Lazy<Dictionary<string, VariableElement>> _localRoutings;
		private readonly Lazy<AddressRouting> _thisPointerRouting;

		public CodeLocationRouting(CodeLocationElement codeLocation, NamespaceRouting rootNamespace, DebugElementMapping elementMapping) {
			if (codeLocation == null) {
				throw new ArgumentNullException(nameof(codeLocation));
			}
			if (rootNamespace == null) {
				throw new ArgumentNullException(nameof(rootNamespace));
			}
			if (elementMapping == null) {
				throw new ArgumentNullException(nameof(elementMapping));
			}
			this._codeLocation = codeLocation;
			this._rootNamespace = rootNamespace;
			this._elementMapping = elementMapping;

			_localFunctionVariables = new Lazy<List<VariableElement>>(() => _elementMapping.AllElements.OfType<VariableElement>().Where(z => z.Parent == _codeLocation.Function).ToList());
			// ToDictionary throws if two locals of the same function have names that differ only
			// in letter case.
			_localRoutings = new Lazy<Dictionary<string, VariableElement>>(() => _localFunctionVariables.Value.ToDictionary(z => z.Name, z => z, StringComparer.OrdinalIgnoreCase));
			_thisPointerRouting = new Lazy<AddressRouting>(() => GetThisPointerRouting());
		}

		private AddressRouting GetThisPointerRouting() {
			if (_localRoutings.Value.TryGetValue(MAGIC_THIS_POINTER, out var thisPointer) && thisPointer.Type is CompositeTypeinfoElement) {
				// A null symbol path makes the variable's bare name its address key.
				return GetAddressRoutingForVariable(null, null, thisPointer);
			}
			return null;
		}


		public override bool Valid => false;
		public override IEnumerable<AddressBase> Adresses => new AddressBase[0];

		public override AddressRouting GetChildByName(AccessExpression expression, string name) {
			if (_localRoutings.Value.TryGetValue(name, out var variable)) {
				return GetAddressRoutingForVariable(null, expression, variable);
			}
			// A child from the this pointer is used only when Valid, so an error routing there
			// falls through to the namespace lookup instead of hiding a global name.
			var thisPointerChild = _thisPointerRouting.Value?.GetChildByName(expression, name);
			if (thisPointerChild != null && thisPointerChild.Valid) {
				return thisPointerChild;
			}
			return _rootNamespace.GetChildByName(expression, name);
		}

		public override AddressRouting GetChildByIndex(AccessExpression expression, IReadOnlyList<IndexedSymbolPathElementIndex> indices) {
			return _rootNamespace.GetChildByIndex(expression, indices);
		}
	}
}
