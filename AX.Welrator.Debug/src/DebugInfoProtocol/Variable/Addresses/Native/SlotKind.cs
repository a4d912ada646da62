/*
 * Lists native slot kinds by width or role, and the slot scopes, local or block.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native
{
    public enum SlotKind
    {
        SlotBit,
        Slot8,
        Slot16,
        Slot32,
        Slot64,
        SlotReal,
        Pointer
    }

    public enum SlotScope
    {
        Local = 1,
        Block = 2
    }
}
