/*
 * Enumerates three states a command can report: running, completed or error.
 */
using System.Text.Json.Serialization;

namespace AX.Welrator.Monitor.Output.Models
{
    public enum CommandState
    {
        Running,
        Completed,
        Error
    }
}
