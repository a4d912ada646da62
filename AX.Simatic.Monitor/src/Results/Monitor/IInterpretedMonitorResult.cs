using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;

namespace AX.Welrator.Monitor.Results.Monitor
{
    /// <summary>
    /// One monitor result, interpreted: a result per user input.
    /// </summary>
    public interface IInterpretedMonitorResult : IInterpretedResult<IUserInputResult, MonitorJobResultDto>
    {
    }
}
