/*
 * Exception for a failed access-expression parse, carrying the input string and a position
 * alongside the usual message and inner exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class AccessExpressionParseException : Exception
    {
        /// <summary>
        /// Both properties are get-only and are set only by the constructors that take an input and
        /// a position.
        /// </summary>
        public string InputString { get; }
        public int Position { get; }

        public AccessExpressionParseException(string input, int position)
        {
            Position = position;
            InputString = input;
        }

        public AccessExpressionParseException(string input, int position, string message) : base(message)
        {
            Position = position;
            InputString = input;
        }

        public AccessExpressionParseException(string input, int position, string message, Exception inner) : base(message, inner)
        {
            Position = position;
            InputString = input;
        }

        protected AccessExpressionParseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
