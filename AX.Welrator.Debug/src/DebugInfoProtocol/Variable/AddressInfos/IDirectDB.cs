/*
 * Addresses data in a block, naming the block and its DirectDBArea kind, and can derive offset
 * addresses.
 */
using AX.Welrator.Debug.DebugInfoProtocol.Block;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.AddressInfos
{
    internal interface IDirectDB: IAddress, IAddressOffset
    {
        DirectDBArea Area { get; }
        IBlock DB { get; }
    }
}
