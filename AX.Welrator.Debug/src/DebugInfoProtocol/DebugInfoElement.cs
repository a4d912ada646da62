/*
 * Gives every debug-info element a dotted, qualified name built by walking up its chain of
 * parents. Each subclass supplies its own Parent and Name. EnumerateParents follows Parent links
 * until it reaches null. GetNameParts collects names from the element outward, stops at the global
 * namespace, and returns them outermost first. GetFullName joins those parts with dots.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    [DebuggerDisplay("{GetType().Name}: {InternalDisplayName}")]
    internal abstract class DebugInfoElement<T> : IDebugInfoElement {
        public abstract IDebugInfoElement Parent { get; }

        public abstract string Name { get; }

        protected T Element { get; }

        protected IDebugElementMap DebugElementMap { get; }

        internal DebugInfoElement(T element, IDebugElementMap debugElementMap) {
            Element = element;
            DebugElementMap = debugElementMap;
        }

        /// <summary>
        /// Puts a '.' before every part except the first, so parts A, B, x give "A.B.x" and a
        /// single part gives just that name.
        /// </summary>
        protected string GetFullName() {
            var sb = new StringBuilder();

            var needsDelim = false;

            foreach (var name in GetNameParts()) {
                if (needsDelim) {
                    sb.Append('.');
                }

                needsDelim = true;

                sb.Append(name);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The element's own name goes on the stack first and each parent's name on top of it, so
        /// popping returns them outermost first. A root that is not a global namespace, such as a
        /// module, still pushes its Name.
        /// </summary>
        public virtual IEnumerable<string> GetNameParts() {
            var names = new Stack<string>();
            names.Push(Name);
            foreach (var parent in EnumerateParents()) {
                if (parent is NamespaceElement ns && ns.IsGlobalNamespace) {
                    break;
                }
                names.Push(parent.Name);
            }

            while (names.Count > 0)
                yield return names.Pop();
        }

        /// <summary>
        /// Lists parents nearest first and does not skip the global namespace, so it can differ
        /// from GetFullName.
        /// </summary>
        private string InternalDisplayName =>
            string.Join('.', EnumerateParents().Select(z => z.Name)) + '.' + Name;

        public virtual IEnumerable<IDebugInfoElement> EnumerateParents() {
            IDebugInfoElement current = Parent;
            while (current != null) {
                yield return current;
                current = current.Parent;
            }
        }
    }
}
