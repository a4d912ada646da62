/*
 * Command error record in Error state that carries the exception's full ToString text, including
 * its type and stack trace.
 */
using System;

namespace AX.Welrator.Monitor.Output.Models
{
	public class CommandErrorDto : CommandInfoDto
	{
		public string ErrorMessage { get; set; }

		public CommandErrorDto(string commandName, Exception exception) : base(commandName, CommandState.Error)
		{
			ErrorMessage = exception.ToString();
		}

		public CommandErrorDto()
		{ }
	}
}
