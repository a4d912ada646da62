/*
 * Error raised while turning debug-info records into elements, for example when an address kind is
 * not supported; the usual four Exception constructors are passed to the base.
 */
using System;
using System.Runtime.Serialization;

namespace AX.Welrator.Debug.DebugInfoProtocol {
    [Serializable]
    public class DebugInfoProtocolException : Exception {
        public DebugInfoProtocolException() {
        }

        public DebugInfoProtocolException(string message)
            : base(message) {
        }

        public DebugInfoProtocolException(string message, Exception innerException)
            : base(message, innerException) {
        }

        protected DebugInfoProtocolException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
