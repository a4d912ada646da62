/*
 * Represents a namespace level during symbol resolution. It has no addresses of its own and is
 * never valid. It resolves child names through its phonebook entry, either to a deeper namespace
 * or, when the entry holds exactly one variable, to that variable's routing. Its dotted path is
 * built lazily and used in error messages.
 */
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.Input.AccessExpressions;
using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Addresses
{
    internal class NamespaceRouting : AddressRouting
    {
        private string? _symbolPath;

        private ElementPhonebook.PhonebookEntry Phonebook { get; }

        public NamespaceRouting(ElementPhonebook.PhonebookEntry phonebook)
        {
            if (phonebook == null)
            {
                throw new ArgumentNullException(nameof(phonebook));
            }

            this.Phonebook = phonebook;
        }

        public override bool Valid => false;

        public override IEnumerable<AddressBase> Adresses => new AddressBase[0];

        /// <summary>
        /// Cached after the first call. It walks parent entries until one has a null name, then
        /// pops the stack so the outermost name comes first, e.g. entries C-&gt;B-&gt;A give
        /// "A.B.C".
        /// </summary>
        public string SymbolPath
        {
            get
            {
                if (this._symbolPath != null)
                {
                    return this._symbolPath;
                }

                var sb = StringBuilderHelper.GetStringBuilder();

                var names = new Stack<string>();
                for (ElementPhonebook.PhonebookEntry pb = this.Phonebook; pb != null && pb.Name != null; pb = pb.Parent)
                {
                    names.Push(pb.Name);
                }

                var sep = false;
                while (names.TryPop(out var name))
                {
                    if (sep)
                    {
                        sb.Append('.');
                    }
                    sep = true;
                    sb.Append(name);
                }

                this._symbolPath = sb.ReleaseStringBuilder();

                return this._symbolPath;
            }
        }

        public override AddressRouting? GetChildByName(AccessExpression expression, string name)
        {
            // A missing name leaves entry null, which produces an UnknownSymbol error routing.
            this.Phonebook.SubEntries.TryGetValue(name, out var entry);

            if (entry == null)
            {
                return new InvalidAddressRouting(expression, $"Namespace '{this.SymbolPath}' has no child with name '{name}'", AddressRoutingErrorCode.UnknownSymbol);
            }

            // Entries holding several elements, or a single element that is not a variable, are
            // treated as a nested namespace.
            if (entry.Entries.Count == 1)
            {
                if (entry.Entries[0] is VariableElement var)
                {
                    return this.GetAddressRoutingForVariable(this.SymbolPath, expression, var);
                }
            }

            return new NamespaceRouting(entry);
        }

        public override AddressRouting? GetChildByIndex(AccessExpression expression, IReadOnlyList<IndexedSymbolPathElementIndex> indices)
        {
            return new InvalidAddressRouting(expression, $"Namespace '{this.SymbolPath}' can not be indexed", AddressRoutingErrorCode.UnknownSymbol);
        }
    }
}
