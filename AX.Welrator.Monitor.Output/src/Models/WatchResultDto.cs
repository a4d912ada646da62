/*
 * Holds the values read and the warnings raised by one watch, and is tagged through the inherited
 * ClassType.
 */
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Output.Models;

public class WatchResultDto : MonitorBaseDto {
    public List<WatchValueDto> Values { get; set; }
    public List<WatchWarningDto> Warnings { get; set; }
    /// <summary>
    /// Both lists are kept by reference, not copied, and null is accepted.
    /// </summary>
    public WatchResultDto(List<WatchValueDto> values, List<WatchWarningDto> warnings)
    {
      Values = values;
      Warnings = warnings;
    }
}
