/*
 * Wraps a composite type record and builds its member list once, in the constructor. Each record
 * member becomes a CompositeChild, which resolves its own type through the mapping. A member
 * flagged as inherited is held apart as the single link to a base type. All other members are kept
 * in record order and indexed by name. Lookup checks the type's own names first and only then asks
 * the base type, so inherited members are found by walking the base chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class CompositeTypeinfoElement : TypeinfoElement<DICompositeType>
    {
        internal class CompositeChild : DebugInfoElement<DICompositeType.Types.DIMember>, ITypeMember
        {
            readonly CompositeTypeinfoElement _parent;
            /// <summary>
            /// True only when the flag is exactly Inherited; such a member stands for the base type
            /// rather than a field.
            /// </summary>
            public bool IsInherited => Element.Flag == DIFlag.Inherited;

            public CompositeChild(CompositeTypeinfoElement parent, DICompositeType.Types.DIMember element, DebugElementMapping mapping) : base(element, mapping)
            {
                _parent = parent;
            }

            public override IDebugInfoElement Parent => _parent;

            public override string Name => Element.Name;

            public ITypeInfoElement Type => Mapping.GetElement<ITypeInfoElement>(Element.Type);

            public uint RelativeBitOffset => Element.RelBitOffset;
        }

        readonly CompositeChild? _inheritedMember;

        readonly List<ITypeMember> _members = new List<ITypeMember>();
        /// <summary>
        /// Names are matched case-insensitively, so Speed and SPEED are the same key, and two
        /// members whose names differ only in case make Dictionary.Add throw during construction.
        /// </summary>
        readonly Dictionary<string, ITypeMember> _memberLookup = new Dictionary<string, ITypeMember>(StringComparer.OrdinalIgnoreCase);

        public CompositeTypeinfoElement(DICompositeType element, DebugElementMapping mapping) : base(element, mapping)
        {
            foreach (var member in element.Members)
            {
                var child = new CompositeChild(this, member, mapping);

                if (child.IsInherited)
                {
                    if (_inheritedMember != null)
                    {
                        // A second inherited member stops construction, so a composite has at most
                        // one base type.
                        throw new InvalidOperationException("Multi inheritance is not allowed");
                    }

                    _inheritedMember = child;
                }
                else
                {
                    _members.Add(child);
                    _memberLookup.Add(child.Name, child);
                }
            }
        }

        public override bool IsBasicType => false;
        public override string Name => Element.Name;
        protected override Ref? Scope => Element.Scope;
        public override IEnumerable<ITypeMember> Members => _members.AsReadOnly();

        public override uint BitWidth => Element.BitSize;

        public override bool TryGetMember(string name, out ITypeMember? member)
        {
            if (_memberLookup.TryGetValue(name, out member))
            {
                return true;
            }
            else if (_inheritedMember != null)
            {
                // Own members take precedence, and a name missing here is looked up through the
                // base type's own TryGetMember.
                return _inheritedMember.Type.TryGetMember(name, out member);
            }
            else
            {
                member = null;
                return false;
            }
        }
    }
}
