/*
 * Builds a case-insensitive tree of name parts from the element map, so that a dotted name can be
 * followed part by part down to the elements it names. The constructor rejects a null map and
 * builds the tree at once; only global variables and global types are added. Each element is
 * stored at the node reached by its name parts, under the root exposed by GlobalNames. A lookup
 * walks SubEntries and then calls TryGetVariableElement on the node it reaches.
 */
using System;
using System.Collections.Generic;
using AX.Welrator.Debug.DebugInfoProtocol;
using AX.Welrator.Debug.DebugInfoProtocol.Types;

namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// The element Phonebook is a helper class that makes it easy to map strings to accessible variables/elements
    /// This is required for the Debugger! 
    /// 
    /// Example: Plant.ControlUnit.StartButton should map to the 
    /// variable in the input datablock of Plant.ControlUnit that has the Startbutton Variable
    /// </summary>
    class ElementPhonebook
    {
        private IDebugElementMap _elementMapping;
        public ElementPhonebook(IDebugElementMap elementMapping)
        {
            if (elementMapping == null)
            {
                throw new ArgumentNullException("elementMapping");
            }
            _elementMapping = elementMapping;
            BuildPhonebook();
        }


        private PhonebookEntry _globalNameEntry;
        public PhonebookEntry GlobalNames
        {
            get { return _globalNameEntry; }
        }

        internal class PhonebookEntry
        {
            public string Name { get; }
            public List<IDebugInfoElement> Entries { get; } = new List<IDebugInfoElement>();
            public PhonebookEntry(string name, PhonebookEntry parent)
            {
                Name = name;
                Parent = parent;
            }

            /// <summary>
            /// Keys compare ignoring case, so "Plant" and "plant" share one node, whose Name keeps
            /// the spelling that was inserted first.
            /// </summary>
            public Dictionary<string, PhonebookEntry> SubEntries { get; } = new Dictionary<string, PhonebookEntry>(StringComparer.OrdinalIgnoreCase);
            public PhonebookEntry Parent { get; }

            internal bool TryGetVariableElement(out VariableElement variableElement)
            {
                variableElement = null;

                // Returns false both when no VariableElement is stored here and when two or more
                // are, so an ambiguous name does not resolve; type elements stored at the same
                // node are ignored.
                var varEles = Entries.FindAll(x => x is VariableElement);
                if (varEles.Count != 1)
                    return false;

                variableElement = (VariableElement)varEles[0];
                return true;
            }
        }

        private void BuildPhonebook()
        {
            // The root has neither a name nor a parent, and the first name part of each element
            // becomes one of its children.
            _globalNameEntry = new PhonebookEntry(null, null);

            foreach (VariableElement variableElement in _elementMapping.GetElements<VariableElement>())
            {
                if (variableElement.IsGlobalVariable)
                {
                    InsertEntry(variableElement, _globalNameEntry);
                }
            }

            // Types are inserted after variables, so a node that holds both lists the variable
            // first in Entries.
            foreach (ITypeInfoElement typeElement in _elementMapping.GetElements<ITypeInfoElement>())
            {
                if (typeElement.IsGlobalType)
                {
                    InsertEntry((IDebugInfoElement)typeElement, _globalNameEntry);
                }
            }
        }

        private void InsertEntry(IDebugInfoElement globalEntry, PhonebookEntry phonebookEntry)
        {
            foreach (string part in globalEntry.GetNameParts())
            {
                if (!phonebookEntry.SubEntries.TryGetValue(part, out var subEntry))
                {
                    subEntry = new PhonebookEntry(part, phonebookEntry);
                    phonebookEntry.SubEntries.Add(part, subEntry);
                }
                phonebookEntry = subEntry;
            }
            // The element is stored at the node of its last name part; with no name parts it lands
            // on the root.
            phonebookEntry.Entries.Add(globalEntry);
        }
    }
}
