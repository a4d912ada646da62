/*
 * Pairs a symbol input, as entered by the user, with the type result trees found for it. Equality
 * requires the same input string and pairwise equal result lists, where null and empty lists
 * match.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Output.Models.ResultDtos
{
	public class UserSymbolInputResultDto : BaseDto, IEquatable<UserSymbolInputResultDto>
	{
		public string UserSymbolInput { get; set; }
		public List<TypeResultDto> TypeResults { get; set; }

		public UserSymbolInputResultDto(string userSymbolInput, List<TypeResultDto> typeResults)
		{
			UserSymbolInput = userSymbolInput;
			TypeResults = typeResults;
		}

		public UserSymbolInputResultDto() { }

		public bool Equals(UserSymbolInputResultDto other)
		{
			if (other == null)
			{
				return false;
			}

			if (UserSymbolInput == other.UserSymbolInput
			 && GenericEquals.ListEquals.Equals(TypeResults, other.TypeResults))
			{ // result
				return true;
			}
			return false;
		}
	}
}
