/*
 * Flattens a tree of type results into lines of the form path -> value, and can tell whether a
 * filter would print more than one of them. Both walks go depth-first in list order. A node is
 * printed or counted only when IsRelevantElement accepts it, yet its children are visited either
 * way, so a struct with no value of its own still yields lines for its members. All lines share
 * one indent level, and nesting shows only in the joined path.
 */
using System;
using System.Collections.Generic;

using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting.TypeFormatters
{
	internal static class TypeResultDTOFormatter
	{
		internal static List<string> Format(List<TypeResultDto> typeResults, TypeResultFormatterOptions formatterOptions, int indentLevel)
		{
			var lines = new List<string>();
			FormatRecursive(null, typeResults, ref lines, formatterOptions, indentLevel);
			return lines;
		}

		// ### Format recursive ###
		private static void FormatRecursive(string parentElement, List<TypeResultDto> typeResults, ref List<string> output, TypeResultFormatterOptions formatterOptions, int indentLevel)
		{
			foreach (var typeResult in typeResults)
			{
				var currentLine = parentElement == null ? string.Empty : parentElement;

				if (IsRelevantElement(typeResult, formatterOptions))
				{
					currentLine = Indent.GetIndent(indentLevel) + parentElement + typeResult.ElementName + " -> " + typeResult.Value;
					output.Add(currentLine);
				}

				if (typeResult.HasChildTypeResults)
				{
					// Children get the path extended by a combiner: under Motor of a struct type,
					// child Speed prints as Motor.Speed, but under a type name starting with array
					// [ nothing is inserted, so a child named [1] under Data prints as Data[1].
					FormatRecursive(parentElement + typeResult.ElementName + GetCombiner(typeResult.TypeName), typeResult.ChildTypeResults, ref output, formatterOptions, indentLevel);
				}
			}
		}

		// ### check for multiple  results ###
		internal static bool CheckMultipleResultOutputs(List<TypeResultDto> typeResults, TypeResultFormatterOptions formatterOptions)
		{
			int count = 0;
			return CheckMultipleResultOutputs(typeResults, formatterOptions, ref count);
		}
		private static bool CheckMultipleResultOutputs(List<TypeResultDto> typeResults, TypeResultFormatterOptions formatterOptions, ref int count)
		{
			foreach (var typeResult in typeResults)
			{

				if (IsRelevantElement(typeResult, formatterOptions))
				{
					count++;
					if (count > 1)
						return true;
				}

				if (typeResult.HasChildTypeResults)
				{
					// The count is passed by reference, so nested matches add to one total and the
					// walk stops at the second match.
					CheckMultipleResultOutputs(typeResult.ChildTypeResults, formatterOptions, ref count);

					if (count > 1)
						return true;
				}
			}

			return false;
		}

		// ### Heper methods ###
		private static bool IsRelevantElement(TypeResultDto typeResultDTO, TypeResultFormatterOptions formatterOptions)
		{
			return formatterOptions == TypeResultFormatterOptions.All &&
				(typeResultDTO.HasError || typeResultDTO.HasValue) ||
				formatterOptions == TypeResultFormatterOptions.ErrorsOnly && typeResultDTO.HasError ||
				formatterOptions == TypeResultFormatterOptions.ValuesOnly && typeResultDTO.HasValue;
		}

		private static string GetCombiner(string typeName)
		{
			string combiner = ".";
			if (typeName.StartsWith("array [", StringComparison.OrdinalIgnoreCase))
			{
				combiner = string.Empty;
			}

			return combiner;
		}
	}
}
