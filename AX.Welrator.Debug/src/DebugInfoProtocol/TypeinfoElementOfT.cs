/*
 * Generic base for type descriptions read from debug info. Its defaults describe a type with no
 * members, no index ranges and no element type, and one that is not an array, enum or string type;
 * subclasses override what applies to them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using AX.Welrator.Debug.Logging;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
	[DebuggerDisplay("Type (FullName = {FullName})")]
	internal abstract class TypeinfoElement<T> : DebugInfoElement<T>, ITypeInfoElement {
		protected TypeinfoElement(T element, DebugElementMapping mapping) 
			: base(element, mapping) {
				// GetFullName runs in the base constructor, before any derived constructor body,
				// so it can rely only on state that the base has set.
				FullName = GetFullName();
			}

		public override IDebugInfoElement Parent => Mapping.GetElement(Scope);

		protected abstract Ref Scope { get; }
		public abstract bool IsBasicType { get; }
		public abstract UInt32 BitWidth { get; }
		public virtual IEnumerable<ITypeMember> Members => Enumerable.Empty<ITypeMember>();
		public virtual IReadOnlyList<IndexRange> IndexRanges => null;
		public virtual ITypeInfoElement IndexedElementType => null;
		public virtual bool TryGetMember(string name, out ITypeMember member) {
			member = null;
			return false;
		}

		public virtual bool IsStringType => false;
		public virtual bool IsWStringType => false;
		public string FullName { get; }
		/// <summary>
		/// Walks the parents from the nearest one outward. It is true only if every parent up to
		/// and including the first global namespace is a namespace; any other parent first, or no
		/// global namespace at all, gives false.
		/// </summary>
		public bool IsGlobalType {
			get {
				foreach (var parent in EnumerateParents()) {
					if (parent is NamespaceElement ns) {
						if (ns.IsGlobalNamespace) {
							return true;
						}
					} else {
						return false;
					}
				}
				return false;
			}
		}
		public virtual bool IsArrayType => false;
		public virtual int ArrayDimensions => 0;
		public virtual bool IsEnumType => false;
		public virtual Addresses.ITypeInfo ElementType => null;
	}
}
