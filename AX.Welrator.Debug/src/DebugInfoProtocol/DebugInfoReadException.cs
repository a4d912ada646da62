using System;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    /// <summary>
    /// Exception type to indicate problems with Debug info reading.
    /// </summary>
    public class DebugInfoReadException : Exception {
        /// <summary>
        /// Contructor for Debug info read exception.
        /// </summary>
        public DebugInfoReadException()
            : base("Could not read debug information!" + Environment.NewLine +
                   "Make sure to compile with debug information.") {
        }
    }
}
