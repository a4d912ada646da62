/*
 * An offsettable address through a numbered native pointer in a slot scope.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native
{
    internal interface IIndirectNativePointer : IAddress, IAddressOffset
    {
        SlotScope Scope { get; }
        uint Number { get; }
    }
}
