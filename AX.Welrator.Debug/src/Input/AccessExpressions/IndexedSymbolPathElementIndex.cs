/*
 * Base of a single bracket index; the parser builds number or wildcard subclasses.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    abstract class IndexedSymbolPathElementIndex
    {
        public abstract bool Valid { get; }
    }
}
