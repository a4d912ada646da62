/*
 * Formats the type results of one user symbol input. A header line with the input name is added,
 * and the results are indented one level deeper, only when the filter would print more than one
 * line; a single result is printed alone at the given level.
 */
using System.Collections.Generic;

using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting.TypeFormatters
{
	public static class UserSymbolInputResultDTOFormatter
	{
		internal static List<string> Format(UserSymbolInputResultDto userInputResultDTO, TypeResultFormatterOptions typeResultFormatterOptions, int indentLevel)
		{
			var returnStrings = new List<string>();

			int newIndentLevel = indentLevel;

			if (TypeResultDTOFormatter.CheckMultipleResultOutputs(userInputResultDTO.TypeResults, typeResultFormatterOptions))
			{
				returnStrings.Add(Indent.GetIndent(indentLevel) + $"{userInputResultDTO.UserSymbolInput}:");
				newIndentLevel++;
			}

			returnStrings.AddRange(TypeResultDTOFormatter.Format(userInputResultDTO.TypeResults, typeResultFormatterOptions, newIndentLevel));

			return returnStrings;
		}
	}
}
