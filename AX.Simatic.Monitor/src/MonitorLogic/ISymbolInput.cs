/*
 * Supplies user input addresses together with the watch table errors found in the input.
 */
using AX.Welrator.Monitor.WatchTable;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.MonitorLogic
{
    public interface ISymbolInput
    {
        (List<UserInputAddress>,List<WatchTableError>) Symbols { get; }
    }
}
