/*
 * Base for wrappers that keep a record and the element map but take no part in the parent and name
 * chain.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal abstract class SimpleDebugElement<TDIType> {
        protected TDIType Element { get; }

        protected IDebugElementMap DebugElementMap { get; }

        internal SimpleDebugElement(TDIType element, IDebugElementMap debugElementMap) {
            Element = element;
            DebugElementMap = debugElementMap;
        }
    }
}
