/*
 * Builds and caches a debugger-side element for each debug-info object in a container, keyed by
 * its reference. The constructor wraps the container in a ref lookup and walks every item. It
 * creates each wrapper through a table of factories chosen by the object's exact runtime type.
 * Each wrapper gets this map and resolves its own references through GetElement, which creates
 * missing entries on demand, so elements can be looked up while initialisation is still running.
 * Listing elements by type is only allowed after the walk completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol.Block;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    class DebugElementMapping : IDebugElementMap
    {
        /// <summary>
        /// Set only after Initialize has visited every item; GetElements checks it so it never
        /// returns a partial set.
        /// </summary>
        bool fullyInitialised = false;
        /// <summary>
        /// Keyed by exact runtime type, so an object whose type is a subclass of one of these has
        /// no factory and makes CreateDebugInfoElement throw.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, IDebugElementMap, IDebugInfoElement>>
            elementCreateDict = new Dictionary<Type, Func<object, IDebugElementMap, IDebugInfoElement>>
        {
            {typeof(DIBasicType), (obj, debugElementMap) => new BasicTypeinfoElement((DIBasicType)obj, debugElementMap) },
            {typeof(DIArrayType), (obj, debugElementMap) => new ArrayTypeinfoElement((DIArrayType)obj, debugElementMap) },
            {typeof(DIStringType), (obj, debugElementMap) => new StringTypeinfoElement((DIStringType)obj, debugElementMap) },
            {typeof(DICompositeType), (obj, debugElementMap) => new CompositeTypeinfoElement((DICompositeType)obj, debugElementMap) },
            {typeof(DIRefType), (obj, debugElementMap) => new RefTypeinfoElement((DIRefType)obj, debugElementMap) },
            {typeof(DIAliasType), (obj, debugElementMap) => new AliasTypeinfoElement((DIAliasType)obj, debugElementMap) },
            {typeof(DIEnumType), (obj, debugElementMap) => new EnumTypeinfoElement((DIEnumType)obj, debugElementMap)},

            {typeof(DINamespace), (obj, debugElementMap) => new NamespaceElement((DINamespace)obj, debugElementMap)},
            {typeof(DIFile), (obj, debugElementMap) => new FileElement((DIFile)obj, debugElementMap)},

            {typeof(DIVariable), (obj, debugElementMap) => new VariableElement((DIVariable)obj, debugElementMap)},

            {typeof(DIFunction), (obj, debugElementMap) => new CodeFunctionElement((DIFunction)obj, debugElementMap)},
            {typeof(DIModule), (obj, debugElementMap) => new ModuleElement((DIModule)obj, debugElementMap)},
            {typeof(DICodeLocation), (obj, debugElementMap) => new CodeLocationElement((DICodeLocation)obj, debugElementMap)},
            {typeof(DIBlock), (obj, debugElementMap) => new BlockElement((DIBlock)obj, debugElementMap)}
        };
        /// <summary>
        /// Cache from reference to its single wrapper; repeated lookups of one reference return the
        /// same instance.
        /// </summary>
        private Dictionary<Ref, IDebugInfoElement> _elementMap = new Dictionary<Ref, IDebugInfoElement>();

        private readonly DebugInfoRefLookup _refLookup;

        public DebugElementMapping(DIContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            _refLookup = new DebugInfoRefLookup(container);
            Initialize();
        }

        void Initialize()
        {
            foreach (var item in _refLookup.AllItems)
            {
                // An entry may already exist because an element constructor resolved this
                // reference through GetElement earlier in the loop.
                if (!_elementMap.ContainsKey(item.Key))
                {
                    IDebugInfoElement element = CreateDebugInfoElement(item.Value);
                    _elementMap.Add(item.Key, element);
                }
            }

            fullyInitialised = true;
        }
        IDebugInfoElement CreateDebugInfoElement(object DIObject)
        {
            if (!elementCreateDict.ContainsKey(DIObject.GetType()))
            {
                throw new NotImplementedException($"DebugInfoElement not implemented for type {DIObject.GetType()}");
            }
            return elementCreateDict[DIObject.GetType()](DIObject, this);
        }
        void AddToElements(Ref id, object diObject)
        {
            IDebugInfoElement element = CreateDebugInfoElement(diObject);
            _elementMap.Add(id, element);
        }
        IDebugInfoElement GetElementInternal(Ref id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (!_elementMap.ContainsKey(id))
            {
                // A reference that Initialize has not reached yet but the lookup knows is wrapped
                // and cached now. A reference unknown to the lookup yields null instead of
                // throwing.
                if (_refLookup.TryGetDebugObject(id, out var item))
                {
                    AddToElements(id, item);
                }
                else
                {
                    // invalid reference
                    return null;
                }
            }
            return _elementMap[id];
        }

        IDebugInfoElement IDebugElementMap.GetElement(Ref id)
        {
            return GetElementInternal(id);
        }

        T IDebugElementMap.GetElement<T>(Ref id)
        {
            var e = GetElementInternal(id);
            // Default (null for reference types) both for an unknown reference and for an element
            // of another type, so callers can't tell these cases apart.
            return e is T ? (T)e : default(T);
        }

        List<T> IDebugElementMap.GetElements<T>()
        {
            // Guards calls made during Initialize, for example from an element constructor, while
            // the map is still partial.
            if (!fullyInitialised)
            {
                throw new InvalidOperationException($"{nameof(IDebugElementMap.GetElements)} may not be called when the initialisation is not yet done");
            }
            return _elementMap.Values.OfType<T>().ToList();
        }
    }
}
