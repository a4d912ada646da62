/*
 * Location prefixes an absolute watch table address can carry: I, Q or M.
 */
namespace AX.Welrator.Monitor.WatchTable
{
    public enum AbsoluteAddressLocationPrefix
    {
        I,Q,M
    }
}
