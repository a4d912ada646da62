/*
 * Pairs a symbol name with its scalar type; both values are fixed at construction.
 */
namespace AX.Welrator.Monitor.Models
{
    public class WatchableValue
    {
        public WatchableValue(string symbolName, ScalarType dataType)
        {
            SymbolName = symbolName;
            DataType = dataType;
        }

        public string SymbolName { get; }
        public ScalarType DataType { get; }
    }
}
