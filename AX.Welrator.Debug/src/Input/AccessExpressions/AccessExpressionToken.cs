/*
 * Immutable token from the access-expression lexer, holding its type, position in the input, raw
 * text and a validity flag that Unknown tokens never have. Number and DirectVariable tokens must
 * be built as their dedicated subclasses. Callers ask those tokens for long and
 * DirectVariableProperties values, which this base GetValue would reject, since it only returns
 * the raw text as a string.
 */
using System;
using System.Diagnostics;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    [DebuggerDisplay("({Type}): '{Value}' @{Pos} Valid={Valid}")]
    class AccessExpressionToken
    {
        public AccessExpressionToken(AccessExpressionTokenType type, int pos, string value, bool valid)
        {
            Pos = pos;
            Value = value;
            Type = type;
            // Unknown tokens are always invalid whatever the caller passes.
            Valid = valid && type != AccessExpressionTokenType.Unknown;
            // GetType() is the runtime class, so constructing the base class with either of these
            // types throws.
            if (type == AccessExpressionTokenType.Number && GetType() != typeof(AccessExpressionNumberToken))
            {
                throw new ArgumentOutOfRangeException(nameof(type));
            }
            if (type == AccessExpressionTokenType.DirectVariable && GetType() != typeof(AccessExpressionDirectVariableToken))
            {
                throw new ArgumentOutOfRangeException(nameof(type));
            }
        }
        public int Pos { get; }
        protected string Value { get; }
        public bool Valid { get; }
        public AccessExpressionTokenType Type { get; }

        public virtual T GetValue<T>()
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)Value;
            }
            throw new NotSupportedException($"Gettting value as {typeof(T).FullName} for token type {Type} is not supported.");
        }
    }


}
