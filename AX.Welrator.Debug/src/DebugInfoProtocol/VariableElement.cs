/*
 * Wraps a variable record. Its parent comes from the record's scope and its type from the element
 * map. The constructor builds the address and every lifetime up front, so an unsupported address
 * makes construction fail. A variable counts as global when a global namespace is reached through
 * namespaces alone.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Variable;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Lifetime;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal class VariableElement : DebugInfoElement<DIVariable>, IVariable {
        public VariableElement(DIVariable element, IDebugElementMap debugElementMap)
            : base(element, debugElementMap) {
            Lifetimes = element.Lifetimes
                               .Select(x => new Lifetime(x, debugElementMap))
                               .ToList()
                               .AsReadOnly();

            Address = AddressFactory.GetAddress(element, debugElementMap);
        }

        public override IDebugInfoElement Parent => DebugElementMap.GetElement(Element.Scope);

        public override string Name => Element.Name;

        /// <summary>
        /// Resolved through the map on every access.
        /// </summary>
        public ITypeInfoElement Type => DebugElementMap.GetElement<ITypeInfoElement>(Element.Type);

        public IAddress Address { get; private set; }

        public IReadOnlyCollection<ILifetime> Lifetimes { get; private set; }

        /// <summary>
        /// Walks up the parents. It returns true at the first global namespace if every parent
        /// before it was a namespace. It returns false at the first parent that is not a namespace,
        /// or when no parents remain. x in namespace A under the global namespace gives true; x
        /// inside a function gives false.
        /// </summary>
        public bool IsGlobalVariable {
            get {
                foreach (var parent in EnumerateParents()) {
                    if (!(parent is NamespaceElement ns)) {
                        return false;
                    }

                    if (ns.IsGlobalNamespace) {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
