using System.Collections.Generic;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;

namespace AX.Welrator.Monitor.Results.Watch
{
    /// <summary>
    /// One watch result, interpreted: a result per watch point that was reached.
    /// </summary>
    public interface IInterpretedWatchResult : IInterpretedResult<IWatchPointResult, List<WatchPointResultDto>>
    {
    }
}
