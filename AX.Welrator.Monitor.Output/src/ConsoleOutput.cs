/*
 * Routes every monitor event through one shared formatter and one shared writer. Each Write method
 * wraps its arguments in a DTO, asks Formatter for a string and passes that string to Writer. Both
 * fields are public and mutable, so assigning a different Writer (for example to capture output)
 * or a different Formatter (for example the JSON one from OutputFormatterFactory) changes how all
 * later calls are printed.
 */
using System;

using AX.Welrator.Monitor.Output.Formatting;
using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output
{
	public static class ConsoleOutput
	{
		public static Action<string> Writer = x => Console.WriteLine(x);
		public static IOutputFormatter Formatter = OutputFormatterFactory.GetFormatter(OutputFormats.HumanReadable);

		public static void WriteMonitorOutputInfo(MonitorOutputInfo monitorOutputInfo)
		{
			var message = Formatter.CreateMessage(monitorOutputInfo);
			Writer(message);
		}

		public static void WriteWatchResult(WatchPointResultDto watchResultDTO)
		{
			var message = Formatter.CreateMessage(watchResultDTO);
			Writer(message);
		}

		public static void WriteWatchError(string location, string errorMessage)
		{
			var watchError = new WatchPointErrorDto(location, errorMessage);
			var message = Formatter.CreateMessage(watchError);
			Writer(message);
		}

		public static void WriteInfo(string info)
		{
			var userInfoDto = new UserInfoDto(info);
			var message = Formatter.CreateMessage(userInfoDto);
			Writer(message);
		}

		public static void WriteCommandStart(string jobName)
		{
			var jobInfo = new CommandInfoDto(jobName, CommandState.Running);
			var message = Formatter.CreateMessage(jobInfo);
			Writer(message);
		}

		public static void WriteCommandEnd(string jobName)
		{
			var jobInfo = new CommandInfoDto(jobName, CommandState.Completed);
			var message = Formatter.CreateMessage(jobInfo);
			Writer(message);
		}

		/// <summary>
		/// CommandErrorDto keeps the exception's full ToString text including the stack trace,
		/// whereas WriteHandledCommandError below keeps only the exception message.
		/// </summary>
		public static void WriteCommandError(string jobName, Exception e)
		{
			var jobErrorInfo = new CommandErrorDto(jobName, e);
			var message = Formatter.CreateMessage(jobErrorInfo);
			Writer(message);
		}

		public static void WriteHandledCommandError(string jobName, Exception e)
		{
			var jobErrorInfo = new CommandHandledErrorDto(jobName, e);
			var message = Formatter.CreateMessage(jobErrorInfo);
			Writer(message);
		}
	}
}
