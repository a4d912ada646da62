/*
 * Exception raised when package integrity data is missing, unreadable or does not match the
 * content.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace AX.Integrity
{
    [Serializable]
    [PublicAPI]
    [ExcludeFromCodeCoverage]
    public class IntegrityException : Exception
    {
        /// <summary>
        /// Used for failures with no underlying cause, such as a checksum mismatch.
        /// </summary>
        public IntegrityException([JetBrains.Annotations.NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Wraps a lower-level failure as its cause.
        /// </summary>
        public IntegrityException([JetBrains.Annotations.NotNull] string message, [JetBrains.Annotations.CanBeNull] Exception innerException)
            : base(message, innerException)
        {
        }

        // This constructor is needed for serialization.
        protected IntegrityException([JetBrains.Annotations.NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
