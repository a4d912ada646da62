/*
 * Reads debug information and returns it as an IDebugInformation.
 */
namespace AX.Welrator.Debug.Reader
{
    internal interface IDebugInformationsReader
    {
        IDebugInformation Read();
    }
}
