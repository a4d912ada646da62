/*
 * Groups variable names that share one debug location; both properties are settable.
 */
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.PlcCommands
{
    internal class VariableNamesToLocationMap
    {
        public string[] VariableNames { get; set; }
        public DebugLocation Location { get; set; }
    }
}
