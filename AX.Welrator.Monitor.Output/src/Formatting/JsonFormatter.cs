using System.Text.Json;

using AX.Welrator.Monitor.Output.Models;

namespace AX.Welrator.Monitor.Output.Formatting
{
	public class JsonFormatter : IOutputFormatter
	{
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

		public string CreateMessage(MonitorOutputInfo watchLogInfo)
		{
			// Only the job result is serialized, without PLC information.
			return JsonSerializer.Serialize(watchLogInfo.WatchResultDto);
		}

		public string CreateMessage(Models.ResultDtos.WatchPointResultDto watchLogInfo)
		{
			return JsonSerializer.Serialize(watchLogInfo);
		}

		public string CreateMessage(WatchPointErrorDto watchError)
		{
			return JsonSerializer.Serialize(watchError);
		}
	}
}
