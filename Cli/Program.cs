using System.Reflection;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// The program's start: one command per job.
    /// </summary>
    [Command(Name = "welrator", Description = "Loads a program onto a PLC and shows or changes its values.")]
    [Subcommand(typeof(LoadCommand))]
    [Subcommand(typeof(MonitorCommand))]
    [Subcommand(typeof(WatchCommand))]
    [Subcommand(typeof(ModifyCommand))]
    public class Program
    {
        /// <summary>
        /// The value returned by the chosen command's OnExecute becomes the exit code.
        /// </summary>
        public static int Main(string[] args) => CommandLineApplication.Execute<Program>(args);

        /// <summary>
        /// Null when the assembly has no informational version attribute.
        /// </summary>
        public static string Version =>
            typeof(Program).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;

        /// <summary>
        /// Reached only without a subcommand: help is shown and the exit code is 1.
        /// </summary>
        private int OnExecute(CommandLineApplication app)
        {
            app.ShowHelp();
            return 1;
        }
    }
}
