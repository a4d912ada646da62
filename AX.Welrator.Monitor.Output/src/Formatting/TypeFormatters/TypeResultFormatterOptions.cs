/*
 * Enumerates three internal options for formatting type results: errors only, values only, or all.
 */
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Output.Models;

namespace AX.Welrator.Monitor.Output.Formatting.TypeFormatters
{
    internal enum TypeResultFormatterOptions
    {
        ErrorsOnly,
        ValuesOnly,
        All,
    }
}
