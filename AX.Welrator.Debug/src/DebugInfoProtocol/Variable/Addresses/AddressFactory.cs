/*
 * Turns the protocol's address records into IAddress objects. Variable and lifetime records hold
 * one of several address kinds. The first two methods switch on that kind and hand off to a method
 * for each case: direct area, direct data block, native slot or indirect pointer. Enum values are
 * mapped to the debugger's own types through DebugEnumConvert. Data-block addresses also resolve
 * their block through the element map. An unsupported kind throws: DebugInfoProtocolException for
 * an unknown address case, NotImplementedException for an unknown area, and ArgumentException for
 * an indirect constant whose pointer slot is not a pointer.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Block;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses
{
    /// <summary>
    /// Factory to get the address abstract class.
    /// </summary>
    public class AddressFactory
    {
        /// <summary>
        /// Lifetimes may also hold an IndirectConst; any other case, including an unset one,
        /// throws.
        /// </summary>
        internal static IAddress GetAddress(DIVariableLifetime lifetime, IDebugElementMap debugElementMap)
        {
            switch (lifetime.AddressCase)
            {
                case DIVariableLifetime.AddressOneofCase.DirectAddress:
                    return GetAddress(lifetime.DirectAddress, debugElementMap);

                case DIVariableLifetime.AddressOneofCase.NativeAddress:
                    return GetAddress(lifetime.NativeAddress);
                case DIVariableLifetime.AddressOneofCase.IndirectConst:
                    return GetAddress(lifetime.IndirectConst);

                default:
                    throw new DebugInfoProtocolException(
                        $"Type of address {lifetime.AddressCase} not supported"
                    );
            }
        }

        /// <summary>
        /// Unlike lifetimes, a variable accepts only direct or native addresses.
        /// </summary>
        internal static IAddress GetAddress(DIVariable variable, IDebugElementMap debugElementMap)
        {
            switch (variable.AddressCase)
            {
                case DIVariable.AddressOneofCase.DirectAddress:
                    return GetAddress(variable.DirectAddress, debugElementMap);

                case DIVariable.AddressOneofCase.NativeAddress:
                    return GetAddress(variable.NativeAddress);

                default:
                    throw new DebugInfoProtocolException(
                        $"Type of address {variable.AddressCase} not supported"
                    );
            }
        }

        /// <summary>
        /// Input, output, memory and TsL become a plain area address with an offset. The three
        /// data-block areas also carry the BlockElement found from BlockRef.
        /// </summary>
        internal static IAddress GetAddress(DIDirectAddress diAddress, IDebugElementMap debugElementMap)
        {
            switch (diAddress.Area)
            {
                case DIDirectAddress.Types.AddressArea.Input:
                case DIDirectAddress.Types.AddressArea.Output:
                case DIDirectAddress.Types.AddressArea.Memory:
                case DIDirectAddress.Types.AddressArea.TsL:
                    return new DirectAreaAddress(DebugEnumConvert.ToDirectArea(diAddress.Area), diAddress.Offset);

                case DIDirectAddress.Types.AddressArea.DbVolatile:
                case DIDirectAddress.Types.AddressArea.DbRetain:
                case DIDirectAddress.Types.AddressArea.DbClassic:

                    return new DirectDBAddress(
                        DebugEnumConvert.ToDirectDBArea(diAddress.Area),
                        debugElementMap
                            .GetElement<BlockElement>(diAddress.BlockRef), diAddress.Offset
                    );

                default:
                    throw new System.NotImplementedException($"Type of area {diAddress.Area} not supported");
            }
        }

        /// <summary>
        /// The pointer must name a slot of kind Pointer. Its scope and number identify the slot,
        /// and BitOffset becomes the address offset.
        /// </summary>
        internal static IAddress GetAddress(DIIndirectConst dIIndirectConst) {
            if (dIIndirectConst.Pointer.SlotKind != DINativeAddress.Types.SlotKind.Pointer) {
                throw new System.ArgumentException($"{nameof (dIIndirectConst.Pointer.SlotKind)} - Invalid SlotKind for Pointer \"{dIIndirectConst.Pointer.SlotKind}\"");
            }
            return new IndirectNativePointerAddress(DebugEnumConvert.ToSlotScope(dIIndirectConst.Pointer.SlotScope), dIIndirectConst.Pointer.Number, dIIndirectConst.BitOffset);
        }

        internal static IAddress GetAddress(DINativeAddress diAddress) {
            return new NativeSlotAddress(DebugEnumConvert.ToSlotScope(diAddress.SlotScope), diAddress.Number, DebugEnumConvert.ToSlotKind(diAddress.SlotKind));
        }
    }
}
