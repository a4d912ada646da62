/*
 * Builds an IDebugInformation from a live OMS session or from a file, with optional source path
 * pairs.
 */
namespace AX.Welrator.Monitor
{
    interface IDebugInformationsReader
    {
        IDebugInformation ReadDebugInfos(IOmsSession omsSession, (string, string)[] sourceMap=null);
        IDebugInformation ReadDebugInfos(string filename, (string, string)[] sourceMap = null);
    }
}
