/*
 * Resolves every type in the debug container into the DIType model, keyed by type id, all at
 * construction time. Types with no dependencies, or whose dependencies are expected to exist
 * already, are built first: basic, alias, enum and string types. Reference, array and composite
 * types follow, and each is registered at once even when a type it refers to is still missing.
 * Those incomplete entries are recorded and patched in a final pass, so forward references between
 * these categories resolve. Lookups then read the finished map by id, either throwing or returning
 * null when an id is unknown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.DebugInfo.Access
{
    public sealed class DebugInfoTypeAccess
    {
        private const string AnonymousTypeName = "$Type";

        private Dictionary<uint, DIType> m_Types;

        public DebugInfoNamespacesAccess Namespaces { get; }

        public DIContainer DIContainer { get; }

        public DebugInfoTypeAccess(DebugInfoNamespacesAccess namespaces)
        {
            Namespaces = namespaces
                         ?? throw new ArgumentNullException(nameof(namespaces));

            DIContainer = namespaces.DIContainer;

            m_Types = new Dictionary<uint, DIType>(64);
            // Types are built eagerly here, so a constructor failure surfaces any unresolvable
            // dependency of the first passes.
            CollectTypes();
        }

        public DebugInfoTypeAccess(Stream binaryDebugInfoData)
            : this(new DebugInfoNamespacesAccess(binaryDebugInfoData))
        {
        }

        public IEnumerable<DICompositeType> EnumerateStructuredTypes()
        {
            // Composite types whose name starts with the data-block prefix are left out; all other
            // composite types are returned.
            return m_Types.Values.OfType<DICompositeType>().Where(t => !t.Name.StartsWith(DebugInfoGlobalVariableAccess.DbTypePrefix));
        }

        private void CollectTypes()
        {
            // Returns early when types are already present, so the map is built only once.
            if (m_Types.Count > 0)
            {
                return;
            }

            m_Types = new Dictionary<uint, DIType>(64);

            CollectCommonTypes();

            var deferredRefTypes = CollectReferenceTypes();
            var deferredArrayTypes = CollectArrayTypes();
            var deferredCompositeTypes = CollectCompositeTypes();

            // Must run last, after every category has put its placeholder entries into the map.
            HandleDeferredTypes(deferredRefTypes, deferredArrayTypes, deferredCompositeTypes);
        }

        private void CollectCommonTypes()
        {
            // First some most common types for which we don't have to consult other types:

            // These should work in most cases
            foreach (var bt in DIContainer.BasicTypes)
            {
                // Type ids must be unique across all categories, since Dictionary.Add throws
                // ArgumentException on a repeated id.
                m_Types.Add((uint) bt.Id.Id, new DIElementaryType(bt.Name, bt.BitSize));
            }

            // Most common case of resolving alias types
            foreach (var at in DIContainer.AliasTypes)
            {
                // An alias's base type must already be registered by this point; otherwise GetType
                // throws. Only the base type's bit size is carried over, and the alias keeps its
                // own name.
                var bt = GetType(at.BaseType);
                m_Types.Add((uint) at.Id.Id, new DIElementaryType(at.Name, bt.BitSize));
            }

            // Works in standard cases
            foreach (var et in DIContainer.EnumTypes)
            {
                // The base type is optional; when it is absent or unresolved, the enum's name
                // falls back to one chosen by bit size.
                var bt = et.BaseType == null ? null : TryGetType(et.BaseType);
                m_Types.Add((uint) et.Id.Id,
                            new DIEnumType(et.Name, bt?.Name, et.BitSize, et.Values.ToArray()));
            }

            foreach (var st in DIContainer.StringTypes)
            {
                // The character type must already exist, so it has to be a basic, alias or enum
                // type, or a string type listed earlier.
                var bt = GetType(st.CharType);
                m_Types.Add((uint) st.Id.Id, new DIStringType(st.Name, st.BitSize, bt));
            }
        }

        private List<Format.DIArrayType> CollectArrayTypes()
        {
            var delayedArrayTypes = new List<Format.DIArrayType>(16);
            foreach (var at in DIContainer.ArrayTypes)
            {
                var bt = TryGetType(at.ElementaryType);
                // The array is registered even when its element type is still unknown, leaving
                // ElementType null until the deferred pass.
                m_Types.Add((uint) at.Id.Id, new DIArrayType(at.Name, at.BitSize,
                                                             bt, at.Dimensions.Select(m => new DIDimension(m.Lower, m.Upper))));
                if (bt == null)
                {
                    delayedArrayTypes.Add(at);
                    continue;
                }
            }

            return delayedArrayTypes;
        }

        private List<Format.DIRefType> CollectReferenceTypes()
        {
            var delayedRefTypes = new List<Format.DIRefType>(16);
            foreach (var at in DIContainer.RefTypes)
            {
                var bt = TryGetType(at.BaseType);
                m_Types.Add((uint) at.Id.Id, new DIRefType(at.Name, bt));
                // A base id of 0 is treated as a reference to nothing and is not deferred, so its
                // ReferencedType stays null.
                if (bt == null && at.BaseType.Id != 0)
                {
                    delayedRefTypes.Add(at);
                    continue;
                }
            }

            return delayedRefTypes;
        }

        private List<Format.DICompositeType> CollectCompositeTypes()
        {
            var delayedStructTypes = new List<Format.DICompositeType>(16);
            foreach (var st in DIContainer.CompositeTypes)
            {
                var needsDeferral = false;
                var baseType = st.BaseType == null
                                 ? null
                                 : (DICompositeType) TryGetType(st.BaseType);
                if (baseType == null && st.BaseType != null)
                {
                    needsDeferral = true;
                    // Normally, this should not happen;
                    // All base types should be defined AFAKS, but anyway...
                }

                // Anonymous types get their id appended, for example "$Type!42", so each one keeps
                // a distinct name.
                var name = st.Name == AnonymousTypeName ? st.Name + "!" + st.Id.Id : st.Name;
                var members = new List<DICompositeMember>(16);
                foreach (var m in st.Members)
                {
                    var mtype = TryGetType(m.Type);
                    if (mtype == null)
                    {
                        needsDeferral = true;
                    }

                    // Members whose type is not yet known are stored with a null Type and filled
                    // in during the deferred pass.
                    members.Add(new DICompositeMember(m.Name, mtype, m.RelBitOffset));
                }

                var ntype = new DICompositeType(name, Namespaces.TryGetNamespace(st.Scope), st.BitSize, members, baseType);
                m_Types.Add((uint) st.Id.Id, ntype);
                if (needsDeferral)
                {
                    delayedStructTypes.Add(st);
                }
            }

            return delayedStructTypes;
        }

        private void HandleDeferredTypes(List<Format.DIRefType> deferredRefTypes, List<Format.DIArrayType> deferredArrayTypes,
                                         List<Format.DICompositeType> deferredCompositeTypes)
        {
            foreach (var rt in deferredRefTypes)
            {
                // Uses TryGetType, so a reference whose target never resolves keeps a null
                // ReferencedType instead of throwing.
                var bt = TryGetType(rt.BaseType);
                ((DIRefType) GetType(rt.Id)).ReferencedType = bt;
            }

            foreach (var at in deferredArrayTypes)
            {
                // Unlike references, an element type that is still missing here makes GetType
                // throw.
                var bt = GetType(at.ElementaryType);
                ((DIArrayType) GetType(at.Id)).ElementType = bt;
            }

            foreach (var st in deferredCompositeTypes)
            {
                var ntype = (DICompositeType) GetType(st.Id);
                if (st.BaseType != null)
                {
                    ntype.BaseType = (DICompositeType) GetType(st.BaseType);
                }

                // Only members left with a null Type are patched, matched back to the source
                // member by exact, case-sensitive name.
                foreach (var typeMember in ntype.Members.Where(m => m.Type == null))
                {
                    typeMember.Type = GetType(st.Members.First(x => x.Name.Equals(typeMember.Name)).Type);
                }
            }
        }

        // Throws an exception when the type id cannot be resolved
        public DIType GetType(Ref id)
        {
            // The id is narrowed to uint before the lookup, matching how every entry was keyed.
            return m_Types[(uint) id.Id];
        }

        // Does not throw an exception and may return a null value when the type id cannot be resolved
        public DIType TryGetType(Ref id)
        {
            m_Types.TryGetValue((uint) id.Id, out var tp);
            return tp;
        }
    }
}
