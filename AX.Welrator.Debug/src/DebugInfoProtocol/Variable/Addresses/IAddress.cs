using System;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses
{
    /// <summary>
    /// Where a symbol's value is stored: a direct area, a data block, a native slot or a pointer.
    /// </summary>
    internal interface IAddress : IEquatable<IAddress>
    {
    }
}
