/*
 * Renders a watch point as a header line with its location and result age, followed by the lines
 * of each user symbol input at indent level 1, with values and errors both included.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting.TypeFormatters
{
	internal static class WatchPointResultDTOFormatter
	{
		internal static List<string> Format(WatchPointResultDto watchPointResultDTO)
		{

			var returnStrings = new List<string>
			{
				$"{watchPointResultDTO.DebugLocationName} (Age: {watchPointResultDTO.ResultAge}):"
			};

			foreach (var userSymbolInputResult in watchPointResultDTO.UserSymbolInputResults)
			{
				returnStrings.AddRange(UserSymbolInputResultDTOFormatter.Format(userSymbolInputResult, TypeResultFormatterOptions.All, 1));
			}

			return returnStrings;
		}
	}
}
