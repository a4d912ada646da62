/*
 * Holds the latest result of one debug location: its name, the age of the result and the per-input
 * result trees. Two instances are equal only when the name, the age and the result lists all
 * match, so the same values at a different age compare unequal.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Output.Models.ResultDtos
{
	/// <summary>
	/// Represents a result of a Debug Location (in `DB4Debug#DB5232.Temperature#RealValue` the location is `DB4Debug#DB5232`)
	/// </summary>
	public class WatchPointResultDto : BaseDto, IEquatable<WatchPointResultDto>
	{
		public string DebugLocationName { get; set; }
		public int ResultAge { get; set; }
		public List<UserSymbolInputResultDto> UserSymbolInputResults { get; set; }

		public WatchPointResultDto(string debugLocationName, int resultAge, List<UserSymbolInputResultDto> userSymbolInputResult)
		{
			DebugLocationName = debugLocationName;
			ResultAge = resultAge;
			UserSymbolInputResults = userSymbolInputResult;
		}

		public WatchPointResultDto()
		{ }

		public bool Equals(WatchPointResultDto other)
		{
			if (other == null)
			{
				return false;
			}

			if (DebugLocationName == other.DebugLocationName
			 && ResultAge == other.ResultAge
			 && GenericEquals.ListEquals.Equals(UserSymbolInputResults, other.UserSymbolInputResults))
			{ // result
				return true;
			}
			return false;
		}
	}
}
