using System.ComponentModel.DataAnnotations;
using AX.Welrator.Monitor;
using McMaster.Extensions.CommandLineUtils;

namespace AX.Welrator.Cli
{
    /// <summary>
    /// What the commands that work on a running PLC (monitor, modify, watch) share: its address and password, and the session
    /// they open on it.
    /// </summary>
    internal abstract class PlcCommand
    {
        [Option("-t|--target", "The address of the PLC.", CommandOptionType.SingleValue)]
        [Required]
        public string Target { get; set; }

        [Option("-p|--password", "The legitimation password of the PLC.", CommandOptionType.SingleValue)]
        public string Password { get; set; } = "";

        /// <summary>
        /// Connects to <see cref="Target"/> and checks that the PLC is supported; the caller disposes the session.
        /// </summary>
        protected OmsSession OpenSession()
        {
            var session = new OmsSession();
            try
            {
                session.Connect(Target, Password);
                session.VerifyPlcSupport();
                return session;
            }
            catch
            {
                session.Dispose();
                throw;
            }
        }
    }
}
