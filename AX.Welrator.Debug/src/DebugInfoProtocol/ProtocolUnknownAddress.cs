/*
 * An address with no location, which always reports itself as invalid.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol
{
    record ProtocolUnknownAddress : ProtocolAddress
    {
        public override bool Valid => false;
    }
}
