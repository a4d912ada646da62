using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput;

namespace AX.Welrator.Monitor.Results.Watch
{
    /// <summary>
    /// One hit of a watch point with the values its variables had.
    /// </summary>
    internal class WatchPointResult : IWatchPointResult
    {
        internal WatchPointResult(DebugLocation debugLocation, int age, List<IUserInputResult> watchVariableResults)
        {
            DebugLocation = debugLocation;
            Age = age;
            WatchVariableResults = watchVariableResults;
        }

        public DebugLocation DebugLocation { get; }

        /// <summary>
        /// Executions since this point was hit, as WatchResultInterpreter computes it; 0 is the
        /// latest execution.
        /// </summary>
        public int Age { get; }

        /// <summary>
        /// The list passed in is kept as it is, not copied.
        /// </summary>
        public List<IUserInputResult> WatchVariableResults { get; }

        public WatchPointResultDto GetDTO() =>
            new WatchPointResultDto(DebugLocation.Name, Age, WatchVariableResults.Select(result => result.GetDTO()).ToList());
    }
}
