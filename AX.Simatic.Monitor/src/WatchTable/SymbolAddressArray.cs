/*
 * A subclass of SymbolAddress that adds no members and behaves exactly like it.
 */
namespace AX.Welrator.Monitor.WatchTable
{
    public class SymbolAddressArray : SymbolAddress
    {
        public SymbolAddressArray(string name) : base(name)
        {
        }
    }
}
