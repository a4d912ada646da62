/*
 * Describes a resolved symbol by its path text, type and address, and can be compared with other
 * symbol infos.
 */
using System;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;

namespace AX.Welrator.Debug.Addresses
{
    internal interface ISymbolInfo: IDebugTreeElement, IEquatable<ISymbolInfo>
    {
        string SymbolPath { get; }
        ITypeInfoElement TypeInfo { get; }
        IAddress Address { get; }
    }
}
