/*
 * Wraps a namespace record. Its parent is looked up through the element map from the record's
 * scope. A namespace whose parent is a module counts as the global namespace; it has no name and
 * adds no name parts.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal class NamespaceElement : DebugInfoElement<DINamespace> {
        public NamespaceElement(DINamespace element, IDebugElementMap debugElementMap)
            : base(element, debugElementMap) {
        }

        /// <summary>
        /// Looked up again on every access, not cached.
        /// </summary>
        public override IDebugInfoElement Parent => DebugElementMap.GetElement(Element.Scope);

        public bool IsGlobalNamespace => Parent is ModuleElement;

        public override string Name => IsGlobalNamespace ? null : Element.Name;

        public override IEnumerable<string> GetNameParts() =>
            IsGlobalNamespace ? Enumerable.Empty<string>() : base.GetNameParts();
    }
}
