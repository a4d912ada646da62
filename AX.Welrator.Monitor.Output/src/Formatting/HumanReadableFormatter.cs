/*
 * Turns each output DTO into plain console text. Command and watch messages become one or two
 * lines built from state, name and error message; the monitor message collects lines in a list
 * (optional PLC header, marquee line, formatted values, optional error block) and joins them with
 * Environment.NewLine. One marquee instance serves every monitor message this formatter renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AX.Welrator.Monitor.Output.Formatting.TypeFormatters;
using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting
{
	public class HumanReadableFormatter : IOutputFormatter
	{
		/// <summary>
		/// One banner per formatter, so each redraw shows its current scroll position.
		/// </summary>
		private readonly AXMarquee _marquee = new AXMarquee();

		public string CreateMessage(CommandErrorDto errorDto)
		{
			// This layout matches the handled-error layout exactly; only the DTO's ErrorMessage
			// content can differ.
			return $"{errorDto.CommandState} - {errorDto.CommandName}" + Environment.NewLine +
			"Error message: " + errorDto.ErrorMessage;
		}

		public string CreateMessage(CommandHandledErrorDto handledErrorDto)
		{

			return $"{handledErrorDto.CommandState} - {handledErrorDto.CommandName}" + Environment.NewLine +
			"Error message: " + handledErrorDto.ErrorMessage;
		}

		public string CreateMessage(CommandInfoDto commandInfoDto)
		{
			return $"{commandInfoDto.CommandState} - {commandInfoDto.CommandName}";
		}

		public string CreateMessage(UserInfoDto infoDto)
		{
			return infoDto.Info;
		}

		public string CreateMessage(MonitorOutputInfo monitorOutputInfo)
		{
			var result = new List<string>();
			// The PLC header is left out when no PLC data is given.
			if (monitorOutputInfo.PLCInfoDto != null)
			{
				result.Add("PLC-Name: " + monitorOutputInfo.PLCInfoDto.PLCName);
				result.Add("MLFB: " + monitorOutputInfo.PLCInfoDto.MLFB);
				result.Add("State: " + monitorOutputInfo.PLCInfoDto.PLCState);

			}

			// This blank line is added even without a PLC header, so such a message then starts
			// with an empty line.
			result.Add(string.Empty);

			result.Add($"{_marquee.MarqueeText}");

			result.AddRange(MonitorJobResultDTOFormatter.FormatValues(monitorOutputInfo.MonitorJobResult));

			var errors = MonitorJobResultDTOFormatter.FormatErrors(monitorOutputInfo.MonitorJobResult);
			// The error block is added only when at least one element has an error.
			if (errors.Any())
			{
				result.Add("====================================================");
				result.Add("=                  Warnings/Errors                 =");
				result.Add("====================================================");
				result.AddRange(errors);
			}
			// The trailing empty entry makes the joined text end in a newline; with ["a", ""] Join
			// yields "a" plus NewLine, and Console.WriteLine then adds another, leaving a blank
			// line.
			result.Add(string.Empty);

			return string.Join(Environment.NewLine, result);
		}

		public string CreateMessage(WatchPointResultDto watchPointResult)
		{
			return string.Join(Environment.NewLine, WatchPointResultDTOFormatter.Format(watchPointResult));
		}

		public string CreateMessage(WatchPointErrorDto watchError)
		{
			// Watch errors add the debug location as a third dash-separated field.
			return $"{watchError.CommandState} - {watchError.CommandName} - {watchError.DebugLocationName}" + Environment.NewLine +
			"Error message: " + watchError.ErrorMessage;
		}
	}
}
