using System;
using System.Diagnostics.CodeAnalysis;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Exception used for all exceptions that happen during monitoring variables from the controller
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MonitorException : Exception
    {
        /// <summary>
        /// Creates a new exception with no message nor inner exception
        /// </summary>
        public MonitorException()
            : base()
        {
        }

        /// <summary>
        /// Creates a new exception with a message
        /// </summary>
        /// <param name="message">Exception message</param>
        public MonitorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates a new exception with an inner exception
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="innerException">Inner exception of the <see cref="MonitorException"/></param>
        public MonitorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
