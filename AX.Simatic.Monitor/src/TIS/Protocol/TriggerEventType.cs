/*
 * Gives the moments when a job is sent, with fixed numeric values.
 */
namespace AX.Welrator.Monitor.TIS.Protocol
{
  public enum TriggerEventType
  {
    Now = 0,
    Control = 1,
    Begin = 2,
    End = 3,
    Smart = 4,
    Stop = 5,
    CodeAddress = 6
  }
}
