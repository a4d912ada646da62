/*
 * Reads raw debug symbols as a read-only block of bytes.
 */
#nullable enable
using System;

namespace AX.Welrator.Debug.Reader
{
    public interface IDebugSymbolsReader
    {
        ReadOnlyMemory<byte> ReadDebugSymbols();
    }
}
