/*
 * Translates the protocol's address-area, slot-scope and slot-kind enums into the debugger's own
 * enums, each through a switch whose default throws ArgumentOutOfRangeException. AddressFactory
 * calls these converters while it builds addresses. It uses the area converters for direct
 * addresses and ToSlotScope for both native and indirect-pointer addresses. It uses ToSlotKind
 * only for native slot addresses. Areas are split across two converters, so the factory's grouping
 * of areas must match them: a block area passed to ToDirectArea, or a plain area passed to
 * ToDirectDBArea, throws instead of being mapped.
 */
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
                case DIDirectAddress.Types.AddressArea.DbVolatile:
                    return DirectDBArea.Volatile;
                case DIDirectAddress.Types.AddressArea.DbRetain:
                    return DirectDBArea.Retain;
                case DIDirectAddress.Types.AddressArea.DbClassic:
                    return DirectDBArea.Classic;
                // The factory sorts areas before calling this method, so this throw is reached
                // only if its grouping and this switch disagree; the message names DirectDBArea to
                // show which group was expected.
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof (area),
                        $"Not expected type value: {area} - Not a {nameof (DirectDBArea)}"
                    );
            }
        }

        /// <summary>
        /// Counterpart of ToDirectDBArea for the areas with no block: Input, Output, Memory and
        /// TsL, the same four as the factory's first case group. For example, DbRetain reaches the
        /// default and throws.
        /// </summary>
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
                case DIDirectAddress.Types.AddressArea.TsL:
                    return DirectArea.TsL;
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof (area),
                        $"Not expected type value: {area} - Not a {nameof (DirectArea)}"
                    );
            }
        }

        /// <summary>
        /// NativeLocal becomes Local and NativeBlock becomes Block. Any other scope throws, whether
        /// it comes from a native address or from an indirect constant's pointer.
        /// </summary>
        internal static SlotScope ToSlotScope(DINativeAddress.Types.SlotScope slot)
        {
            switch (slot)
            {
                case DINativeAddress.Types.SlotScope.NativeLocal:
                    return SlotScope.Local;
                case DINativeAddress.Types.SlotScope.NativeBlock:
                    return SlotScope.Block;
                default:
                    throw new ArgumentOutOfRangeException(nameof (slot), $"Not expected type value: {slot}");
            }
        }

        /// <summary>
        /// Slot8 to Slot64 map to slot widths of 8, 16, 32 and 64 bits.
        /// </summary>
        internal static SlotKind ToSlotKind(DINativeAddress.Types.SlotKind kind)
        {
            switch (kind)
            {
                case DINativeAddress.Types.SlotKind.SlotBit:
                    return SlotKind.SlotBit;
                case DINativeAddress.Types.SlotKind.Slot8:
                    return SlotKind.Slot8;
                case DINativeAddress.Types.SlotKind.Slot16:
                    return SlotKind.Slot16;
                case DINativeAddress.Types.SlotKind.Slot32:
                    return SlotKind.Slot32;
                case DINativeAddress.Types.SlotKind.Slot64:
                    return SlotKind.Slot64;
                case DINativeAddress.Types.SlotKind.SlotReal:
                    return SlotKind.SlotReal;
                // Pointer is accepted here, so a native slot address may itself be a pointer slot.
                // The indirect constant path, which insists on Pointer, reads SlotKind directly
                // and never calls this method.
                case DINativeAddress.Types.SlotKind.Pointer:
                    return SlotKind.Pointer;
                default:
                    throw new ArgumentOutOfRangeException(nameof (kind), $"Not expected type value: {kind}");
            }
        }
    }
}
