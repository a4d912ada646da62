// Stand-in for the OMS client library, which cannot be had here: the object model. An Object is a node with a
// RID, a class, attributes, links and children; the same type serves the local proxy tree of a session and the
// simulated PLC's own tree (SimulatedPlc.cs), which keeps deep copies of what is downloaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Siemens.Automation.OMSPlus.Managed
{
    public class Object
    {
        internal const uint NameAid = 233;

        [JsonInclude] internal uint Id { get; set; }
        [JsonInclude] internal uint ClassId { get; set; }
        [JsonInclude] internal SortedDictionary<uint, Value> Attributes { get; set; } = new SortedDictionary<uint, Value>();
        [JsonInclude] internal List<uint> Links { get; set; } = new List<uint>();
        [JsonInclude] internal List<Object> Children { get; set; } = new List<Object>();

        internal Object Parent { get; set; }
        /// <summary>Set on the top objects of a session's proxy tree, so lookups can reach the PLC.</summary>
        internal ProxyRoot Proxy { get; set; }

        [JsonIgnore] public Rid RID => new Rid(Id);

        [JsonIgnore] public Class ClassObject => new Class(ClassId);

        [JsonIgnore]
        public string Name
        {
            get
            {
                string name = null;
                return Attributes.TryGetValue(NameAid, out var value) && value.GetValue(ref name).Succeeded ? name : null;
            }
            set => Attributes[NameAid] = NewValue(v => v.SetValue(value));
        }

        public Error SetRID(Rid rid)
        {
            Id = rid.RID;
            return Error.Ok;
        }

        public Error GetVariable(Aid aid, Value value)
        {
            if (!Attributes.TryGetValue(aid.AID, out var found))
                return Error.Fail;
            value.CopyFrom(found);
            return Error.Ok;
        }

        public Error SetSyncVariable(Aid aid, Value value) => SetVariableSubrange(new[] { aid.AID }, value);

        /// <summary>The first address is the attribute, each further one an element index within it.</summary>
        public Error SetVariableSubrange(uint[] addressList, Value value)
        {
            if (addressList.Length == 0 || value == null)
                return Error.Fail;
            if (addressList.Length == 1)
            {
                Attributes[addressList[0]] = value.Clone();
                return Error.Ok;
            }
            if (!Attributes.TryGetValue(addressList[0], out var container))
                Attributes[addressList[0]] = container = NewValue(v => v.SetEmptyArrayValue(new ValueType(ScalarValueType.ScalarValueTypeNull, ArrayValueType.Sparse), 0));
            foreach (var index in addressList.Skip(1).SkipLast(1))
            {
                if (container.Elements == null)
                    return Error.Fail;
                if (!container.Elements.TryGetValue(index, out var inner))
                    container.Elements[index] = inner = NewValue(v => v.SetEmptyArrayValue(new ValueType(ScalarValueType.ScalarValueTypeNull, ArrayValueType.Sparse), 0));
                container = inner;
            }
            return container.SetValue(addressList[^1], value);
        }

        /// <summary>Finds an object of the same tree; a proxy tree also asks its session's PLC.</summary>
        public Error GetObjectFromID(uint rid, ref Object obj)
        {
            var top = this;
            while (top.Parent != null)
                top = top.Parent;
            obj = top.Find(rid);
            if (obj == null && top.Proxy != null)
                return top.Proxy.GetObjectFromID(rid, ref obj);
            return obj == null ? new Error(ErrorCode.FC2Moving) : Error.Ok;
        }

        public Error AddLink(Object target)
        {
            if (target == null)
                return Error.Fail;
            Links.Add(target.Id);
            return Error.Ok;
        }

        public Error CreateChildObject(Rid classRid, ref Object child, Composition composition, ObjectPlacement placement, Rid rid)
        {
            child = new Object { Id = rid.RID, ClassId = classRid.RID, Parent = this };
            Children.Add(child);
            return Error.Ok;
        }

        /// <summary>The bytes the object's attributes, links and children take.</summary>
        public Error CalculateLoadMemorySize(out uint size, StorageFormat format, StorageWriteFlags flags)
        {
            size = (uint)(8 + Attributes.Sum(a => 4 + a.Value.ByteSize) + Links.Count * 4);
            foreach (var child in Children)
            {
                child.CalculateLoadMemorySize(out var childSize, format, flags);
                size += childSize;
            }
            return Error.Ok;
        }

        internal Object Find(uint rid)
        {
            return Id == rid ? this : Children.Select(c => c.Find(rid)).FirstOrDefault(o => o != null);
        }

        internal IEnumerable<Object> Descendants()
        {
            return Children.SelectMany(c => c.Descendants().Prepend(c));
        }

        /// <summary>A detached copy; deep copies the children too, otherwise none.</summary>
        internal Object Copy(bool deep, Func<uint, bool> attributeFilter = null)
        {
            var copy = new Object
            {
                Id = Id, ClassId = ClassId, Links = Links.ToList(),
                Attributes = new SortedDictionary<uint, Value>(Attributes.Where(a => attributeFilter?.Invoke(a.Key) ?? true).ToDictionary(a => a.Key, a => a.Value.Clone()))
            };
            foreach (var child in deep ? Children : Enumerable.Empty<Object>())
                copy.Adopt(child.Copy(true));
            return copy;
        }

        internal void Adopt(Object child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal static Value NewValue(Func<Value, Error> set)
        {
            var value = new Value();
            set(value);
            return value;
        }
    }

    public sealed class Class
    {
        /// <summary>The simulated PLC's class hierarchy: block kinds are blocks, OB kinds are OBs.</summary>
        private static readonly Dictionary<uint, uint> s_BaseClass = new Dictionary<uint, uint>
        {
            { 2579, 2538 }, { 2574, 2538 }, { 2578, 2538 }, { 2610, 2538 },
            { 2647, 2610 }, { 2640, 2610 }, { 2651, 2610 }, { 2653, 2610 }
        };

        internal Class(uint id)
        {
            Id = id;
        }

        internal uint Id { get; }

        public bool IsClass(uint classRid)
        {
            for (uint? id = Id; id != null; id = s_BaseClass.TryGetValue(id.Value, out var b) ? b : null)
            {
                if (id == classRid)
                    return true;
            }
            return false;
        }

        /// <summary>The new object has no RID yet and hangs under the given parent.</summary>
        public Error CreateObject(out Object obj, Object parent)
        {
            obj = new Object { ClassId = Id };
            parent?.Adopt(obj);
            return Error.Ok;
        }
    }

    /// <summary>The session's local tree: objects created here, and proxies of PLC objects fetched on first lookup.</summary>
    public sealed class ProxyRoot
    {
        private readonly ClientSession m_Session;
        private readonly List<Object> m_Objects = new List<Object>();

        internal ProxyRoot(ClientSession session)
        {
            m_Session = session;
        }

        public Error GetClassFromID(uint classRid, out Class cls)
        {
            cls = new Class(classRid);
            return Error.Ok;
        }

        public Error GetObjectFromID(uint rid, ref Object obj)
        {
            obj = m_Objects.Select(o => o.Find(rid)).FirstOrDefault(o => o != null);
            if (obj != null)
                return Error.Ok;
            var remote = m_Session.Plc.Find(rid);
            if (remote == null)
                return new Error(ErrorCode.FC2Moving);
            obj = remote.Copy(false);
            obj.Proxy = this;
            m_Objects.Add(obj);
            return Error.Ok;
        }
    }

    /// <summary>
    /// A subscription notifies its handler when the PLC writes an attribute of an object that one of its
    /// reference children links to (reference.AddLink(target)), once it is downloaded.
    /// </summary>
    public sealed class Subscription
    {
        internal Subscription(Rid rid, ClientSession.NoticeCBHandler handler)
        {
            RID = rid;
            Handler = handler;
        }

        public string Name { get; set; }
        public Rid RID { get; }
        internal ClientSession.NoticeCBHandler Handler { get; }
        internal List<Object> References { get; } = new List<Object>();

        public Error CreateChildObject(Rid classRid, out Object child, Composition composition, ObjectPlacement placement, Rid rid)
        {
            child = new Object { Id = rid.RID, ClassId = classRid.RID };
            References.Add(child);
            return Error.Ok;
        }

        internal bool Watches(uint rid) => References.Any(r => r.Links.Contains(rid));
    }
}
