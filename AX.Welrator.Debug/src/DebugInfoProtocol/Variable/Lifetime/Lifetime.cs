/*
 * One span of a variable's life, with its start and end values and the address it holds during
 * that span.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Lifetime {
    internal class Lifetime : ILifetime {
        public uint StartSac { get; private set; }
        public uint EndSac { get; private set; }
        public IAddress Address { get; private set; }

        internal Lifetime(DIVariableLifetime lifetime, IDebugElementMap debugElementMap) {
            StartSac = lifetime.StartSac;
            EndSac = lifetime.EndSac;
            // Built once here; an unsupported address kind throws from the constructor.
            Address = AddressFactory.GetAddress(lifetime, debugElementMap);
        }
    }
}
