/*
 * Holds a native slot address taken directly from debug info: slot kind, scope, number and bit
 * offset. It translates the kind and scope into the debugger's NativeSlotLocation and NativeScope
 * values and always reports itself as valid.
 */
using System;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    //direct mapping of native addresses
    record ProtocolNativeAddress(DINativeAddress.Types.SlotKind Kind,
        DINativeAddress.Types.SlotScope Scope,
        uint Number,
        ulong BitOffset) : ProtocolAddress
    {
        public override bool Valid => true;

        public NativeSlotLocation SlotLocation
        {
            get
            {
                // Each listed kind maps to the location of the same name; any other kind value
                // throws NotImplementedException when the property is read.
                return Kind switch
                {
                    DINativeAddress.Types.SlotKind.Bit => NativeSlotLocation.Bit,
                    DINativeAddress.Types.SlotKind.Slot8 => NativeSlotLocation.Slot8,
                    DINativeAddress.Types.SlotKind.Slot16 => NativeSlotLocation.Slot16,
                    DINativeAddress.Types.SlotKind.Slot32 => NativeSlotLocation.Slot32,
                    DINativeAddress.Types.SlotKind.Slot64 => NativeSlotLocation.Slot64,
                    DINativeAddress.Types.SlotKind.Real => NativeSlotLocation.Real,
                    DINativeAddress.Types.SlotKind.Pointer => NativeSlotLocation.Pointer,
                    _ => throw new NotImplementedException(),
                };
            }
        }

        public NativeScope NativeScope
        {
            get
            {
                // Only Local, Global and Block are mapped; any other scope throws
                // ArgumentOutOfRangeException, so reading this property can fail on unexpected
                // input.
                return Scope switch
                {
                    DINativeAddress.Types.SlotScope.Local => NativeScope.Local,
                    DINativeAddress.Types.SlotScope.Global => NativeScope.Global,
                    DINativeAddress.Types.SlotScope.Block => NativeScope.Block,
                    _ => throw new ArgumentOutOfRangeException(),
                };
            }
        }
    }
}
