/*
 * Wraps a free-text information message for the output formatter.
 */
namespace AX.Welrator.Monitor.Output.Models
{
	public class UserInfoDto : BaseDto
	{
		public string Info { get; set; }

		public UserInfoDto(string info) { Info = info; }
	}
}
