using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.TISRequestResults;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;
using AX.Welrator.Monitor.TIS.Protocol;

namespace AX.Welrator.Monitor.Results.Watch
{
    /// <summary>
    /// Contains the result of a watch job sent by the PLC.
    /// </summary>
    internal class WatchRequestResult : TISRequestResult, IInterpretedWatchResult
    {
        private readonly ITISResultInterpreter<IWatchPointResult> _resultInterpreter;

        internal WatchRequestResult(TISRequestData requestData, byte[] results, ITISResultInterpreter<IWatchPointResult> resultInterpreter)
            : base(requestData, results)
        {
            // A null interpreter fails here at construction rather than on the first read of
            // Results.
            _resultInterpreter = resultInterpreter ?? throw new ArgumentNullException(nameof(resultInterpreter));
        }

        /// <summary>
        /// Every read interprets the raw data again and returns a new list; GetDTO reads it once.
        /// </summary>
        public List<IWatchPointResult> Results => _resultInterpreter.GetResults(this);

        public List<WatchPointResultDto> GetDTO() => Results.Select(result => result.GetDTO()).ToList();
    }
}
