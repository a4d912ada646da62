/*
 * One node of a result tree for a symbol: its element name, its value and error flags, its type
 * name and its child nodes. Equality is by value across the whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Monitor.Output.Models.ResultDtos
{
	public class TypeResultDto : BaseDto, IEquatable<TypeResultDto>
	{
		public string ElementName { get; set; }
		public bool HasError { get; set; }
		public bool HasValue { get; set; }
		public string Value { get; set; }
		public string TypeName { get; set; }
		public List<TypeResultDto> ChildTypeResults { get; set; }
		public bool HasChildTypeResults { get; set; }

		public TypeResultDto()
		{

		}

		public TypeResultDto(string elementName, bool hasError, bool hasValue, string value, string typeName, List<TypeResultDto> childTypeResults)
		{
			ElementName = elementName;
			HasError = hasError;
			HasValue = hasValue;
			Value = value;
			TypeName = typeName;

			ChildTypeResults = childTypeResults;
			// The flag is computed only here, so it does not follow later assignments to
			// ChildTypeResults through the setter; the formatters read the flag, not the list.
			HasChildTypeResults = childTypeResults != null && childTypeResults.Any();
		}

		public bool Equals(TypeResultDto other)
		{
			if (other == null)
			{
				return false;
			}

			if (ElementName == other.ElementName
			 && HasError == other.HasError
			 && HasValue == other.HasValue
			 && Value == other.Value
			 && TypeName == other.TypeName
			 && HasChildTypeResults == other.HasChildTypeResults
			 && GenericEquals.ListEquals.Equals(ChildTypeResults, other.ChildTypeResults))
			{ // result
				return true;
			}
			return false;
		}
	}
}
