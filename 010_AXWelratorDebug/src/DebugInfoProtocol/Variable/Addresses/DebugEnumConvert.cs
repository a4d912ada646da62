using System;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses
{
    /// <summary>
    /// Maps protocol enums onto the debugger's own enums. Every value that is not listed throws, so
    /// a new protocol value needs a case here.
    /// </summary>
    internal class DebugEnumConvert
    {
        /// <summary>
        /// Accepts only the areas that belong to a block. The factory sends the other areas to
        /// ToDirectArea.
        /// </summary>
        internal static DirectDBArea ToDirectDBArea(DIDirectAddress.Types.AddressArea area)
        {
            switch (area)
            {
                case DIDirectAddress.Types.AddressArea.Volatile:
                    return DirectDBArea.Volatile;
                case DIDirectAddress.Types.AddressArea.Retain:
                    return DirectDBArea.Retain;
                case DIDirectAddress.Types.AddressArea.Classic:
                    return DirectDBArea.Classic;
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof (area),
                        $"Not expected type value: {area} - Not a {nameof (DirectDBArea)}"
                    );
            }
        }

        internal static DirectArea ToDirectArea(DIDirectAddress.Types.AddressArea area)
        {
            switch (area)
            {
                case DIDirectAddress.Types.AddressArea.Input:
                    return DirectArea.Input;
                case DIDirectAddress.Types.AddressArea.Output:
                    return DirectArea.Output;
                case DIDirectAddress.Types.AddressArea.Memory:
                    return DirectArea.Memory;
                case DIDirectAddress.Types.AddressArea.Local:
                    // The protocol's Local area maps to TsL.
                    return DirectArea.TsL;
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof (area),
                        $"Not expected type value: {area} - Not a {nameof (DirectArea)}"
                    );
            }
        }

        internal static SlotScope ToSlotScope(DINativeAddress.Types.SlotScope slot)
        {
            switch (slot)
            {
                case DINativeAddress.Types.SlotScope.Local:
                    return SlotScope.Local;
                case DINativeAddress.Types.SlotScope.Block:
                    return SlotScope.Block;
                default:
                    throw new ArgumentOutOfRangeException(nameof (slot), $"Not expected type value: {slot}");
            }
        }

        /// <summary>
        /// Byte, Word, Dword and Qword map to slot widths of 8, 16, 32 and 64 bits.
        /// </summary>
        internal static SlotKind ToSlotKind(DINativeAddress.Types.SlotKind kind)
        {
            switch (kind)
            {
                case DINativeAddress.Types.SlotKind.Bit:
                    return SlotKind.SlotBit;
                case DINativeAddress.Types.SlotKind.Byte:
                    return SlotKind.Slot8;
                case DINativeAddress.Types.SlotKind.Word:
                    return SlotKind.Slot16;
                case DINativeAddress.Types.SlotKind.Dword:
                    return SlotKind.Slot32;
                case DINativeAddress.Types.SlotKind.Qword:
                    return SlotKind.Slot64;
                case DINativeAddress.Types.SlotKind.Real:
                    return SlotKind.SlotReal;
                case DINativeAddress.Types.SlotKind.Pointer:
                    return SlotKind.Pointer;
                default:
                    throw new ArgumentOutOfRangeException(nameof (kind), $"Not expected type value: {kind}");
            }
        }
    }
}
