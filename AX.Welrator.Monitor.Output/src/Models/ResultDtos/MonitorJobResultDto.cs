/*
 * Holds the results of one monitor job as a list of per-input results. Two instances are equal
 * when their lists match pairwise, with null and empty lists treated alike.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Output.Models.ResultDtos
{
	public class MonitorJobResultDto : BaseDto, IEquatable<MonitorJobResultDto>
	{
		public List<UserSymbolInputResultDto> UserSymbolInputResults { get; set; }

		public MonitorJobResultDto(List<UserSymbolInputResultDto> userSymbolInputResult)
		{
			UserSymbolInputResults = userSymbolInputResult;
		}

		public MonitorJobResultDto() { }


		public bool Equals(MonitorJobResultDto other)
		{
			if (other == null)
			{
				return false;
			}
			else if (GenericEquals.ListEquals.Equals(UserSymbolInputResults, other.UserSymbolInputResults))
			{ // result
				return true;
			}
			return false;
		}
	}
}
