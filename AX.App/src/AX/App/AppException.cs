using JetBrains.Annotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace AX.App
{
    /// <summary>
    /// An exception that is thrown by AX.App.
    /// </summary>
    [PublicAPI]
    [ExcludeFromCodeCoverage]
    [Serializable]
    public class AppException : Exception
    {
        /// <inheritdoc />
        public AppException([NotNull] string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public AppException([NotNull] string message, [CanBeNull] Exception innerException)
            : base(message, innerException)
        {
        }

        /// <inheritdoc />
        protected AppException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
