/*
 * Handled error record under command name Watch that also carries the failing location.
 */
namespace AX.Welrator.Monitor.Output.Models
{
	public class WatchPointErrorDto : CommandHandledErrorDto
	{
		public string DebugLocationName { get; }

		public WatchPointErrorDto(string location, string message) : base("Watch", message)
		{
			DebugLocationName = location;
		}
	}
}
