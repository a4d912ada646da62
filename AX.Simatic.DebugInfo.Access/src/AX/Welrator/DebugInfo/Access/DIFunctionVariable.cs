/*
 * Models variables that belong to a code block, split by where they live: a call variable carries
 * a native address, while a local variable carries a bit offset into the block's local storage.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.DebugInfo.Access
{
    public abstract class DIFunctionVariable
    {
        protected DIFunctionVariable(string name, DIType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public DIType Type { get; }
    }

    public sealed class DICallVariable : DIFunctionVariable
    {
        public DINativeAddress NativeAddress { get; }

        public DICallVariable(string name, DIType type, DINativeAddress nativeAddress)
            : base(name, type)
        {
            NativeAddress = nativeAddress;
        }
    }

    public sealed class DILocalVariable : DIFunctionVariable
    {
        /// <summary>
        /// Taken from the direct address offset when the source variable has no native address.
        /// </summary>
        public uint BitOffset { get; }

        public DILocalVariable(string name, DIType type, uint bitOffset)
            : base(name, type)
        {
            BitOffset = bitOffset;
        }
    }
}
