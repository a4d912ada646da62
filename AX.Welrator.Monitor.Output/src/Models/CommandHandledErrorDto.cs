/*
 * Command error record in Error state that holds only a short message, taken from an exception's
 * Message or given directly; the parameterless constructor leaves all fields unset.
 */
using System;

namespace AX.Welrator.Monitor.Output.Models
{
	public class CommandHandledErrorDto : CommandInfoDto
	{
		public string ErrorMessage { get; set; }

		public CommandHandledErrorDto(string commandName, Exception exception) : base(commandName, CommandState.Error)
		{
			ErrorMessage = exception.Message;
		}

		public CommandHandledErrorDto()
		{ }

		public CommandHandledErrorDto(string commandName, string message) : base(commandName, CommandState.Error)
		{
			ErrorMessage = message;
		}
	}
}
