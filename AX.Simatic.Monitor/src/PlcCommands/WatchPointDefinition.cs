/*
 * Holds the variable names to watch and the debug location where they are read; the parameterless
 * constructor leaves both null.
 */
using AX.Welrator.Debug;

namespace AX.Welrator.Monitor.PlcCommands
{
    public class WatchPointDefinition
    {
        public string[] VariableNames { get; set; }
        public DebugLocation Location { get; set; }

        public WatchPointDefinition(string[] variableNames, DebugLocation location)
        {
            this.VariableNames = variableNames;
            this.Location = location;
        }

        public WatchPointDefinition()
        {
        }
    }
}
