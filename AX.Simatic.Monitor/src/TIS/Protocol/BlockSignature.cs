/*
 * Identifies a block by type, number and timestamp, with record value equality.
 */
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    public record BlockSignature(BlockType BlockType, int BlockNumber, long Timestamp)
    {
    }
}
