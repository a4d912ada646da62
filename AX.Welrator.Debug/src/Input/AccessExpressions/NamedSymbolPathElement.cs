/*
 * Named step of a symbol path; name and validity are stored as the parser gives them, and ToString
 * returns the bare name.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class NamedSymbolPathElement : SymbolPathElement
    {
        public string Name { get; }
        public override bool Valid { get; }
        public NamedSymbolPathElement(string name, bool valid)
        {
            Name = name;
            Valid = valid;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
