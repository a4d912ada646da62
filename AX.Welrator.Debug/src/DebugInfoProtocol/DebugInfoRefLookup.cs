/*
 * Indexes every record in a DIContainer by its Ref, so one lookup finds a record of any kind:
 * type, namespace, file, variable, function, module, code location or block. The whole index is
 * built once in the constructor and never changed afterward. Callers get records through
 * TryGetDebugObject or the read-only AllItems view.
 */
using System;
using System.Collections.Generic;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    /// <summary>
    /// Lookup class that creates and holds reference between DIObjectId and DI format objects
    /// </summary>
    internal class DebugInfoRefLookup {
        private readonly DIContainer _container;

        /// <summary>
        /// A read-only view of the live dictionary, not a copy.
        /// </summary>
        internal IReadOnlyDictionary<Ref, object> AllItems { get { return _lookup; } }

        private Dictionary<Ref, object> _lookup = new Dictionary<Ref, object>();
        
        public DebugInfoRefLookup(DIContainer container) {
            if (container == null) {
                throw new ArgumentNullException(nameof (container));
            }
            _container = container;
            BuildRefLookup();
        }

        /// <summary>
        /// All categories share one dictionary. A Ref that appears twice, within one category or
        /// across two, makes Dictionary.Add throw, and construction fails.
        /// </summary>
        private void BuildRefLookup() {
            LinqHelper.DoForEach(_container.BasicTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.ArrayTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.StringTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.CompositeTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.RefTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.AliasTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.EnumTypes, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Namespaces, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Files, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Variables, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Functions, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Modules, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.CodeLocations, t => { Add(t.Id, t); });
            LinqHelper.DoForEach(_container.Blocks, t => { Add(t.Id, t); });
        }

        /// <summary>
        /// Returns false and sets DIObject to null when the Ref is not indexed.
        /// </summary>
        internal bool TryGetDebugObject(Ref id, out object DIObject) {
            return _lookup.TryGetValue(id, out DIObject);
        }

        private void Add(Ref id, object obj) {
            _lookup.Add(id, obj);
        }
    }
}
