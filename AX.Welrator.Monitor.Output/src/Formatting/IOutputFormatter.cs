/*
 * Declares the two selectable output formats and an interface whose overloaded CreateMessage
 * methods each turn one kind of command, watch point or user DTO into a string.
 */
using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.Output.Models.ResultDtos;

namespace AX.Welrator.Monitor.Output.Formatting
{
    public enum OutputFormats
    {
        Json,
        HumanReadable,
    }

    public interface IOutputFormatter
    {
        /// <summary>
        /// The overload is chosen at compile time from the argument's static type.
        /// </summary>
        string CreateMessage(CommandHandledErrorDto commandHandledErrorDto);
        string CreateMessage(CommandErrorDto commandErrorDto);
        string CreateMessage(CommandInfoDto commandInfoDto);
        string CreateMessage(MonitorOutputInfo monitorOutputInfo);
        string CreateMessage(WatchPointResultDto watchPointResult);
        string CreateMessage(WatchPointErrorDto watchError);
        string CreateMessage(UserInfoDto infoDto);
    }
}
