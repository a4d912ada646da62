/*
 * Exception for loadable data that the format code rejects, such as the major version mismatch
 * raised by AssemblyVersionedData. Deriving from FormatException lets callers catch it as a
 * general format error; the protected constructor supports serializing the exception itself.
 */
using System;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [Serializable]
    public class LoadableFileFormatException : FormatException
    {
        public LoadableFileFormatException()
        {
        }

        public LoadableFileFormatException(string message)
            : base(message)
        {
        }

        public LoadableFileFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected LoadableFileFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
