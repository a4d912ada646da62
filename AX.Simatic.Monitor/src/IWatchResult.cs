/*
 * Extends a monitor result with an age looked up per debug location.
 */
namespace AX.Welrator.Monitor
{
    public interface IWatchResult : IMonitorResult
    {
        int GetAge(DebugLocation location);
    }
}
