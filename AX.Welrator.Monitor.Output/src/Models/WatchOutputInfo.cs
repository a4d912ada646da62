/*
 * Read-only pairing of one watch result with its PLC details.
 */
namespace AX.Welrator.Monitor.Output.Models;

public class WatchOutputInfo {
  public WatchResultDto WatchResultDto { get; }
  public PLCInfo PLCInfoDto { get; }
  /// <summary>
  /// Arguments are stored as given, with no null checks.
  /// </summary>
  public WatchOutputInfo(WatchResultDto watchResultDto, PLCInfo plcInfoDto)
  {
    WatchResultDto = watchResultDto;
    PLCInfoDto = plcInfoDto;
  }
}
