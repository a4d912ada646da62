/*
 * Has one overload per concrete TIS request element type, so overload resolution on the element's
 * static type picks the handler. TData carries caller state through every call.
 */
namespace AX.Welrator.Monitor.TIS.Protocol
{
  /// <summary>
  /// TData is contravariant, so a visitor written for a base data type also serves where a derived
  /// data type is expected.
  /// </summary>
  public interface IRequestVisitor<in TData>
  {
    void Accept(TData data, DataAddressArea monitorArea);
    void Accept(TData data, DataAddressAreaBit monitorAreaBit);
    void Accept(TData data, DataAddressDataBlock monitorDb);
    void Accept(TData data, DataAddressNative dataAddressNative);
    void Accept(TData data, MonitorDataAddress monitorAddress);
    void Accept(TData data, ModifyDataAddress modifyAddress);
    void Accept(TData data, ModifyRequest request);
    void Accept(TData data, MonitorRequest request);
    void Accept(TData data, WatchRequest request);
    void Accept(TData data, DataAddressIndirectOffset dataAddressIndirect);
    void Accept(TData data, CallStack callStack);
    void Accept(TData data, WatchPoint watchPoint);
  }
}
