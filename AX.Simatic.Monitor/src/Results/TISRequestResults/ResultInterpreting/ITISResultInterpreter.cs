/*
 * Turns a raw TIS request result into a list of typed results.
 */
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Results.TISRequestResults.ResultInterpreting
{
  internal interface ITISResultInterpreter<TResultType>
  {
    internal List<TResultType> GetResults(ITISRequestResult requestResult);
  }
}
