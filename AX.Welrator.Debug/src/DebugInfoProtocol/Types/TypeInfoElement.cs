/*
 * Abstract base for all type elements. It supplies defaults (no members, no index ranges, not an
 * array, composite, enum, string or reference type), which each concrete type overrides as needed.
 * The parent is resolved from the subclass's Scope reference through the element map. FullName is
 * computed once in the constructor and then cached.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIType = AX.Welrator.DebugInfo.Format.DIType;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    [DebuggerDisplay("Type (FullName = {FullName})")]
    internal abstract class TypeinfoElement<T> : DebugInfoElement<T>, ITypeInfoElement where T : DIType
    {
        public override IDebugInfoElement Parent => this.DebugElementMap.GetElement(Scope);
        public virtual IEnumerable<ITypeMember> Members => Enumerable.Empty<ITypeMember>();
        public virtual IReadOnlyList<IndexRange> IndexRanges => null;
        public virtual ITypeInfoElement IndexedElementType => null;
        public virtual bool TryGetMember(string name, out ITypeMember member)
        {
            member = null;
            return false;
        }

        public virtual bool IsStringType => false;
        public virtual bool IsWStringType => false;
        public string FullName { get; }

        public bool IsGlobalType
        {
            get
            {
                // Climbs the parents in order and returns true on reaching a global namespace. The
                // first parent that is not a namespace ends the walk with false. A type inside
                // namespace A inside the global namespace is global; a type scoped inside a block
                // is not, and a type with no parents is not.
                foreach (var debugTreeElement in EnumerateParents())
                {
                    if (debugTreeElement is NamespaceElement nsTreeElement)
                    {
                        if (nsTreeElement.IsGlobalNamespace)
                            return true;
                    }
                    else
                        break;
                }

                return false;
            }
        }

        protected abstract Ref Scope { get; }

        public abstract bool IsBasicType { get; }

        public virtual bool IsArrayType => false;

        public virtual int ArrayDimensions => 0;

        public virtual uint ArrayElementsCount => 0;
        public virtual bool IsCompositeType => false;
        public virtual bool IsEnumType => false;

        public virtual Addresses.ITypeInfo ElementType => null;
        public virtual bool IsRefType => false;
        public abstract uint BitWidth { get; }

        protected TypeinfoElement(T element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            // This runs before the derived class's constructor body, so anything it reads must not
            // depend on state that body sets, such as ArrayTypeinfoElement.IndexRanges.
            FullName = GetFullName();
        }
    }
}
