/*
 * Describes a variable by its name, type and address, and by a collection of lifetimes that each
 * carry their own address.
 */
using System.Collections.Generic;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;

namespace AX.Welrator.Debug.DebugInfoProtocol.Variable
{
    internal interface IVariable
    {
        string Name { get; }
        DebugInfoProtocol.Variable.Addresses.IAddress Address { get; }
        IReadOnlyCollection<DebugInfoProtocol.Variable.Lifetime.ILifetime> Lifetimes { get; }
        ITypeInfoElement Type { get; }
    }
}
