/*
 * Turns the container's namespace list into dotted prefix strings keyed by namespace id. The
 * global namespace, found by its "$GLOBAL" name at construction, maps to an empty prefix, and each
 * other namespace appends its name and a dot to its parent's prefix. The table is built on first
 * lookup and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.DebugInfo.Access
{
    public sealed class DebugInfoNamespacesAccess
    {
        private Dictionary<uint, string> m_Namespaces;

        public DIContainer DIContainer { get; }

        public long GlobalScopeId { get; }

        public DebugInfoNamespacesAccess(Stream binaryDebugInfoData)
            : this(DIContainer.Parser.ParseFrom(binaryDebugInfoData))
        {
        }

        public DebugInfoNamespacesAccess(DIContainer container)
        {
            DIContainer = container
                          ?? throw new ArgumentNullException(nameof(container));
            // First throws InvalidOperationException when no namespace is named "$GLOBAL".
            GlobalScopeId = DIContainer.Namespaces.First(m => m.Name.Equals("$GLOBAL")).Id.Id;
        }

        public string TryGetNamespace(Ref scope)
        {
            if (m_Namespaces == null)
            {
                m_Namespaces = CollectNamespaces();
            }

            m_Namespaces.TryGetValue((uint) scope.Id, out var ns);
            // Unknown scope ids give null.
            return ns;
        }

        private Dictionary<uint, string> CollectNamespaces()
        {
            var namespaces = new Dictionary<uint, string>(DIContainer.Namespaces.Count);
            namespaces.Add((uint)GlobalScopeId, string.Empty);
            foreach (var n in DIContainer.Namespaces.Where(m => m.Id.Id != GlobalScopeId))
            {
                // The parent must already be in the table, so parents have to come before their
                // children in the container; otherwise the indexer throws KeyNotFoundException.
                var parentPrefix = namespaces[(uint)n.Scope.Id];
                // For example, "Lib" under the global namespace gives "Lib.", and "Sub" under it
                // gives "Lib.Sub.".
                namespaces.Add((uint)n.Id.Id, parentPrefix + n.Name + ".");
            }

            return namespaces;
        }
    }
}
