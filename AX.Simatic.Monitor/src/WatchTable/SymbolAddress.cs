/*
 * A watch table entry given by symbol name instead of an absolute address.
 */
namespace AX.Welrator.Monitor.WatchTable
{
    public class SymbolAddress : UserInputAddress
    {
        public SymbolAddress(string name) : base(name)
        {
        }
    }
}
