/*
 * Dereference step in a symbol path; carries no data and is always valid.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class DerefSymbolPathElement : SymbolPathElement
    {
        public override bool Valid => true;
    }
}
