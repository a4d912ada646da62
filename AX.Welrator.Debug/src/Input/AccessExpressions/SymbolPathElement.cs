/*
 * Base of symbol path steps, each subclass deciding its own validity.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    abstract class SymbolPathElement
    {
        public abstract bool Valid { get; }
    }
}
