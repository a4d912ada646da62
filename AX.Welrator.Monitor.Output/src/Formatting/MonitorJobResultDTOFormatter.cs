/*
 * Flattens a monitor job result into text lines by formatting each user symbol input in list order
 * at indent level zero. The filter keeps either only elements with values or only elements with
 * errors. Both entry points share Format and differ only in this filter.
 */
using System.Collections.Generic;

using AX.Welrator.Monitor.Output.Formatting.TypeFormatters;
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting
{
	internal static class MonitorJobResultDTOFormatter
	{
		internal static List<string> FormatValues(MonitorJobResultDto monitorResultDTO)
		{
			return Format(monitorResultDTO, TypeResultFormatterOptions.ValuesOnly);
		}

		internal static List<string> FormatErrors(MonitorJobResultDto monitorResultDTO)
		{
			return Format(monitorResultDTO, TypeResultFormatterOptions.ErrorsOnly);
		}

		private static List<string> Format(MonitorJobResultDto monitorResultDTO, TypeResultFormatterOptions formatterOptions)
		{
			var result = new List<string>();
			foreach (var userSymbolInputResult in monitorResultDTO.UserSymbolInputResults)
			{
				result.AddRange(UserSymbolInputResultDTOFormatter.Format(userSymbolInputResult, formatterOptions, 0));
			}

			return result;
		}
	}
}
