/*
 * Wraps a module record as a root element with no parent and a null name.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    internal class ModuleElement : DebugInfoElement<DIModule> {
        public ModuleElement(DIModule element, IDebugElementMap debugElementMap)
            : base(element, debugElementMap) {
        }

        public override IDebugInfoElement Parent => null;

        public override string Name => null;
    }
}
