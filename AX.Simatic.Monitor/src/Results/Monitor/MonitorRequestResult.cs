/*
 * Holds one monitor response as request data plus raw bytes in the base class, and turns it into
 * per-input results and a DTO through an injected interpreter. Results is not cached: each read
 * asks the interpreter to parse this object again. GetDTO reads it once and wraps each input's DTO
 * in a MonitorJobResultDto.
 */
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using AX.Welrator.Monitor.Results.TISRequestResults;
using AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting;
using AX.Welrator.Monitor.TIS.Protocol;
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Results.Monitor
{
    /// <summary>
    /// Contains the result of a trigger monitor sent by Plc.
    /// </summary>
    internal class MonitorRequestResult : TISRequestResult, IInterpretedMonitorResult, IInterpretedResult<IUserInputResult, MonitorJobResultDto>, IDTOProvider<MonitorJobResultDto>
    {
        internal MonitorRequestResult(TISRequestData requestData, byte[] results, ITISResultInterpreter<IUserInputResult> resultInterpreter) 
            : base(requestData, results)
        {
            // A missing interpreter fails at construction rather than on the first read of
            // Results.
            _resultInterpreter = resultInterpreter ?? throw new ArgumentNullException(nameof(resultInterpreter));
        }

        public List<IUserInputResult> Results => _resultInterpreter.GetResults(this);

        public MonitorJobResultDto GetDTO()
        {
            var userInputResultDtos = new List<UserSymbolInputResultDto>();
            foreach (var userInputResult in Results)
            {
                userInputResultDtos.Add(userInputResult.GetDTO());
            }
            return new MonitorJobResultDto(userInputResultDtos);
        }

        private ITISResultInterpreter<IUserInputResult> _resultInterpreter;
    }
}
