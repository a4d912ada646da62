/*
 * Builds a composite type's member list and name lookup from its declared members in one
 * constructor pass. At most one member may be flagged as inheritance. The inherited type's member
 * list is spliced in at that member's position, but those names stay out of the local lookup;
 * TryGetMember reaches them by delegating to the inherited type. Members whose type is a reference
 * type are dropped from both the list and the lookup. For a base B { x } and a derived D {
 * inherits B; y }, D.Members is [x, y], and TryGetMember("X") finds x through B.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Types.Member;
using DIMember = AX.Welrator.DebugInfo.Format.DICompositeType.Types.DIMember;
using DebugElementMap = AX.Welrator.Debug.DebugInfoProtocol.IDebugElementMap;
using System;
using System.Collections.Generic;
using Ref = AX.Welrator.DebugInfo.Format.Ref;
using DICompositeType = AX.Welrator.DebugInfo.Format.DICompositeType;
using DIFlag = AX.Welrator.DebugInfo.Format.DIFlag;

namespace AX.Welrator.Debug.DebugInfoProtocol.Types
{
    internal class CompositeTypeinfoElement : TypeinfoElement<DICompositeType>
    {
        /// <summary>
        /// One declared member; a member flagged as Inheritance stands for the inherited base type rather
        /// than a named field.
        /// </summary>
        internal class CompositeChild : DebugInfoElement<DIMember>, ITypeMember
        {
            private readonly CompositeTypeinfoElement _parent;

            public bool IsInherited => this.Element.Flag == DIFlag.Inheritance;
            public bool IsRefMember => this.Type.IsRefType;

            public CompositeChild(CompositeTypeinfoElement parent, DIMember element, DebugElementMap debugElementMap) : base(element, debugElementMap)
            {
                _parent = parent;
            }

            public override IDebugInfoElement Parent => _parent;

            public override string Name => this.Element.Name;

            public ITypeInfoElement Type => this.DebugElementMap.GetElement<ITypeInfoElement>(this.Element.Type);

            public uint RelativeBitOffset => this.Element.RelBitOffset;
        }

        /// <summary>
        /// Null when no member is flagged as inheritance; it is set at most once.
        /// </summary>
        private readonly CompositeChild? _inheritedMember;
        private readonly List<ITypeMember> _members = new List<ITypeMember>();
        /// <summary>
        /// Case-insensitive, so "Speed" finds a member declared as "speed". Two own members whose
        /// names differ only in case make Add throw ArgumentException.
        /// </summary>
        private readonly Dictionary<string, ITypeMember> _memberLookup = new Dictionary<string, ITypeMember>(StringComparer.OrdinalIgnoreCase);

        public CompositeTypeinfoElement(DICompositeType element, DebugElementMap debugElementMap) : base(element, debugElementMap)
        {
            foreach (var m in element.Members)
            {
                CompositeChild child = new CompositeChild(this, m, debugElementMap);

                if (child.IsInherited)
                {
                    // A second inheritance member aborts construction with
                    // InvalidOperationException.
                    if (_inheritedMember != null)
                    {
                        throw new InvalidOperationException("Multi inheritance is not allowed");
                    }

                    _inheritedMember = child;
                    // When the inherited type is itself composite, its Members already include its
                    // own base's members, so a chain of bases ends up flattened.
                    if (_inheritedMember.Type.Members != null)
                    {
                        _members.AddRange(_inheritedMember.Type.Members);
                    }
                }
                else if (!child.IsRefMember)
                {
                    _members.Add(child);
                    _memberLookup.Add(child.Name, child);
                }
            }
        }

        public override bool IsBasicType => false;

        public override bool IsCompositeType => true;

        public override string Name => this.Element.Name;

        protected override Ref Scope => this.Element.Scope;

        public override IEnumerable<ITypeMember> Members => _members.AsReadOnly();

        public override uint BitWidth => this.Element.BitSize;

        public override bool TryGetMember(string name, out ITypeMember member)
        {
            // Own members win. Only on a miss is the search repeated on the inherited type, which
            // can recurse up the chain.
            if (_memberLookup.TryGetValue(name, out member))
            {
                return true;
            }
            else if (_inheritedMember != null)
            {
                return _inheritedMember.Type.TryGetMember(name, out member);
            }
            member = null!;
            return false;
        }
    }
}
