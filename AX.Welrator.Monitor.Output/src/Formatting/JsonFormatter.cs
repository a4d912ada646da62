/*
 * Serializes each output DTO to one JSON string with default System.Text.Json options, one
 * overload per message type, so field names come from each DTO's public properties.
 */
using System.Text.Json;

using AX.Welrator.Monitor.Output.Models;

namespace AX.Welrator.Monitor.Output.Formatting
{
	public class JsonFormatter : IOutputFormatter
	{
		/// <summary>
		/// Default options write compact, unindented JSON with property names as declared, so each
		/// message prints as a single console line.
		/// </summary>
		public string CreateMessage(CommandErrorDto commandErrorDto)
		{
			return JsonSerializer.Serialize(commandErrorDto);
		}

		public string CreateMessage(CommandHandledErrorDto commandHandledErrorDto)
		{
			return JsonSerializer.Serialize(commandHandledErrorDto);
		}

		public string CreateMessage(CommandInfoDto commandInfoDto)
		{
			return JsonSerializer.Serialize(commandInfoDto);
		}

		public string CreateMessage(UserInfoDto userInfoDto)
		{
			return JsonSerializer.Serialize(userInfoDto);
		}

		public string CreateMessage(MonitorOutputInfo monitorOutputInfo)
		{
			// Only the job result is serialized, without PLC information.
			return JsonSerializer.Serialize(monitorOutputInfo.MonitorJobResult);
		}

		public string CreateMessage(Models.ResultDtos.WatchPointResultDto watchPointResult)
		{
			return JsonSerializer.Serialize(watchPointResult);
		}

		public string CreateMessage(WatchPointErrorDto watchError)
		{
			return JsonSerializer.Serialize(watchError);
		}
	}
}
