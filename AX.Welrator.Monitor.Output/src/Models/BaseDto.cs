/*
 * Gives every DTO a ClassType property holding its runtime class name.
 */
namespace AX.Welrator.Monitor.Output.Models
{
	public class BaseDto
	{
		public string ClassType => GetType().Name;
	}
}
