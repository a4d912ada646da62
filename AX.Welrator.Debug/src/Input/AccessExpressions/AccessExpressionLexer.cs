/*
 * Splits an access-expression string into tokens in one left-to-right pass, reading from a span
 * and handing back each token together with the position where scanning resumes. The first
 * non-blank character picks the scanner: single punctuation characters, numbers with an optional
 * sign and radix, identifiers, or %-prefixed direct variables. Any other character becomes a
 * one-character Unknown token. Malformed numbers and direct variables are still emitted as Unknown
 * tokens, so the consumer sees the bad text and its start position. The multi-character scanners
 * borrow one per-thread StringBuilder and return it once the token text is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    /// <summary>
    /// Lexer to break up input string into <see cref="AccessExpressionToken"/> items. 
    /// </summary>
    internal class AccessExpressionLexer : IEnumerable<AccessExpressionToken>
    {
        private readonly string _input;
        const int BUILDER_CAPACITY = 1024;

        /// <summary>
        /// Object string builder is kept to avoid reallocation. 
        /// </summary>
        [ThreadStatic]
        static StringBuilder s_Builder = new StringBuilder(BUILDER_CAPACITY);

        /// <summary>
        /// Constructor for lexer
        /// </summary>
        /// <param name="input">Input to be break up into tokens</param>
        public AccessExpressionLexer(string input)
        {
            _input = input;
        }

        /// <summary>
        /// Break up input into token stream.
        /// </summary>
        public IEnumerator<AccessExpressionToken> GetEnumerator()
        {
            // Enumeration is lazy and restarts from position 0 each time GetEnumerator is called.
            var chars = _input.AsMemory();
            var charPos = 0;
            //This while loop will break when charPos is equal to chars.leng
            while (charPos < chars.Length)
            {
                AccessExpressionToken token;
                //Assign value to my declared variable
                (token, charPos) = GetNextToken(chars.Span, charPos);
                // Trailing blanks make GetNextToken return EoF at the end; that token is dropped,
                // so no EoF reaches the consumer.
                if (token.Type != AccessExpressionTokenType.EoF)
                    yield return token;
            }
        }
        /// <summary>
        /// Every branch moves charPos forward by at least one character, which is what lets the
        /// enumerator loop terminate.
        /// </summary>
        private (AccessExpressionToken token, int charPos) GetNextToken(ReadOnlySpan<char> span, int charPos)
        {
            charPos = SkipWhitespace(span, charPos);
            if (charPos < span.Length)
            {
                var ch = span[charPos];
                switch (ch)
                {
                    case '.':
                        return GetSingleCharToken(".", AccessExpressionTokenType.Period, charPos);
                    case ',':
                        return GetSingleCharToken(".", AccessExpressionTokenType.Comma, charPos);
                    case '[':
                        return GetSingleCharToken("[", AccessExpressionTokenType.OpenBracket, charPos);
                    case ']':
                        return GetSingleCharToken("]", AccessExpressionTokenType.CloseBracket, charPos);
                    case '*':
                        return GetSingleCharToken("*", AccessExpressionTokenType.Wildcard, charPos);
                    case ':':
                        return GetSingleCharToken(":", AccessExpressionTokenType.Colon, charPos);
                    case '^':
                        return GetSingleCharToken("^", AccessExpressionTokenType.Deref, charPos);
                }

                // A leading sign starts a number, so "-5" is one token; a digit never starts an
                // identifier.
                if ((ch >= '0' && ch <= '9') || ch == '-' || ch == '+')
                    return GetNumberToken(span, charPos);

                if (ch == '_' || (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))
                    return GetIdentToken(span, charPos);

                if (ch == '%')
                    return GetDirectVariableToken(span, charPos);

                return GetSingleCharToken($"{ch}", AccessExpressionTokenType.Unknown, charPos);
            }
            // Reached only when the rest of the input is spaces or tabs.
            return (new AccessExpressionToken(AccessExpressionTokenType.EoF, charPos, null, false), charPos);
        }

        private (AccessExpressionToken token, int charPos) GetSingleCharToken(string value, AccessExpressionTokenType type, int charPos)
        {
            return (new AccessExpressionToken(type, charPos, value, true), charPos + 1);
        }

        private StringBuilder GetBuilder()
        {
            // The field is cleared while the builder is lent out, so a second borrow on the same
            // thread gets a fresh builder instead of sharing it. [ThreadStatic] runs the field
            // initializer only once, so on other threads the field starts null and a builder is
            // created here.
            var builder = s_Builder;
            s_Builder = null;
            if (builder == null)
                builder = new StringBuilder(BUILDER_CAPACITY);
            return builder;
        }

        private string GetAndRelease(StringBuilder builder)
        {
            var str = builder.ToString();
            // A builder that grew past its initial capacity for a long token is not kept, so the
            // cached one stays at 1024.
            if (builder.Capacity == BUILDER_CAPACITY)
            {
                builder.Clear();
                s_Builder = builder;
            }
            return str;
        }

        private (AccessExpressionToken token, int charPos) GetNumberToken(ReadOnlySpan<char> span, int startPos)
        {
            var charPos = startPos;
            var type = AccessExpressionTokenType.Number;
            var intType = AccessExpressionIntTokenType.UnsignedInt;
            var tokenBuilder = GetBuilder();

            var ch = span[charPos];
            if (ch == '+' || ch == '-')
            {
                charPos++;
                tokenBuilder.Append(ch);
                intType = AccessExpressionIntTokenType.SignedInt;
            }
            // A lone sign at the end of the input is Unknown; ReadDigits then reads nothing.
            if (charPos >= span.Length)
                type = AccessExpressionTokenType.Unknown;

            ReadDigits(span, ref charPos, ref type, false, tokenBuilder, AccessExpressionTokenType.Number);
            // A '#' after the first digits makes the number radixed, e.g. 16#FF; the digit run
            // after it may also contain letters, which are checked later against the radix.
            if (type == AccessExpressionTokenType.Number && charPos < span.Length && span[charPos] == '#')
            {
                tokenBuilder.Append(span[charPos]);
                // A signed radix literal such as -16#FF is rejected.
                if (intType == AccessExpressionIntTokenType.SignedInt)
                    type = AccessExpressionTokenType.Unknown;
                intType = AccessExpressionIntTokenType.RadixInt;
                charPos++;
                ReadDigits(span, ref charPos, ref type, true, tokenBuilder, AccessExpressionTokenType.Number);
            }

            // Only well-formed numbers become number tokens; their value is parsed and validated
            // there.
            if (type == AccessExpressionTokenType.Number)
                return (new AccessExpressionNumberToken(intType, startPos, GetAndRelease(tokenBuilder), true), charPos);
            else
                return (new AccessExpressionToken(type, startPos, GetAndRelease(tokenBuilder), false), charPos);
        }

        private (AccessExpressionToken token, int charPos) GetIdentToken(ReadOnlySpan<char> span, int startPos)
        {
            int charPos = startPos;
            var tokenBuilder = GetBuilder();
            for (; charPos < span.Length; charPos++)
            {
                var ch = span[charPos];
                if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || ch == '_' || (ch >= '0' && ch <= '9'))
                    tokenBuilder.Append(ch);
                else
                    break;
            }
            return (new AccessExpressionToken(AccessExpressionTokenType.Ident, startPos, GetAndRelease(tokenBuilder), true), charPos);
        }

        private (AccessExpressionToken token, int charPos) GetDirectVariableToken(ReadOnlySpan<char> span, int startPos)
        {
            int charPos = startPos;
            var tokenBuilder = GetBuilder();
            var type = span[charPos] == '%' ? AccessExpressionTokenType.DirectVariable : AccessExpressionTokenType.Unknown;

            tokenBuilder.Append(span[charPos]);
            charPos++;

            if (type == AccessExpressionTokenType.DirectVariable && charPos < span.Length)
            {
                var ch = span[charPos];
                // After '%' an area letter I, Q or M must follow; otherwise only the '%' is
                // consumed and the token is Unknown.
                if (ch == 'i' || ch == 'I' || ch == 'q' || ch == 'Q' || ch == 'm' || ch == 'M')
                {
                    tokenBuilder.Append(ch);
                    charPos++;
                }
                else
                    type = AccessExpressionTokenType.Unknown;
            }

            if (type == AccessExpressionTokenType.DirectVariable && charPos < span.Length)
            {
                var ch = span[charPos];
                // The size letter is optional; when it is absent, digits are read right after the
                // area letter.
                if (ch == 'x' || ch == 'X' || ch == 'b' || ch == 'B' || ch == 'w' || ch == 'W' || ch == 'd' || ch == 'D' || ch == 'l' || ch == 'L')
                {
                    tokenBuilder.Append(ch);
                    charPos++;
                }
            }

            // Input that ends right after the prefix, such as "%I" or "%MW", is Unknown.
            if (type == AccessExpressionTokenType.DirectVariable && charPos < span.Length)
                ReadDigits(span, ref charPos, ref type, false, tokenBuilder, AccessExpressionTokenType.DirectVariable);
            else
                type = AccessExpressionTokenType.Unknown;
            if (type == AccessExpressionTokenType.DirectVariable && charPos < span.Length && span[charPos] == '.')
            {
                tokenBuilder.Append(span[charPos]);
                charPos++;
                // A trailing dot with nothing after it, as in "%MX3.", is Unknown.
                if (charPos < span.Length)
                    ReadDigits(span, ref charPos, ref type, false, tokenBuilder, AccessExpressionTokenType.DirectVariable);
                else
                    type = AccessExpressionTokenType.Unknown;
            }

            // The direct-variable token re-checks the text against its own grammar when it is
            // constructed.
            if (type == AccessExpressionTokenType.DirectVariable)
                return (new AccessExpressionDirectVariableToken(startPos, GetAndRelease(tokenBuilder), true), charPos);
            else
                return (new AccessExpressionToken(type, startPos, GetAndRelease(tokenBuilder), true), charPos);
        }

        /// <summary>
        /// Appends digits (and letters, when radix digits are allowed) to the builder while type
        /// still equals expectedToken, and demotes type to Unknown on a misplaced '_'. Underscores
        /// may only separate digits: "1_000" passes, while "_1", "1__0" and "1_" fail. A run with
        /// no digit at all also fails, which is how "-" on its own, or "%IX" with no digits,
        /// becomes Unknown.
        /// </summary>
        private static void ReadDigits(ReadOnlySpan<char> span, ref int charPos, ref AccessExpressionTokenType type, bool allowRadixedDigits,
            StringBuilder tokenBuilder, AccessExpressionTokenType expectedToken)
        {
            var lastCharIsNotUnderscore = false;
            for (; type == expectedToken && charPos < span.Length; charPos++)
            {
                var ch = span[charPos];
                if ((ch >= '0' && ch <= '9') || ch == '_' || (allowRadixedDigits && ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))))
                {
                    if (ch == '_')
                    {
                        // The for-increment still runs after type is demoted, so the offending
                        // underscore is consumed before the loop stops.
                        if (!lastCharIsNotUnderscore | (charPos + 1) >= span.Length)
                            type = AccessExpressionTokenType.Unknown;
                        lastCharIsNotUnderscore = false;
                        tokenBuilder.Append(ch);
                    }
                    else
                    {
                        tokenBuilder.Append(ch);
                        lastCharIsNotUnderscore = true;
                    }
                }
                else
                    break;
            }
            //If the number ends with '_' then it's a parse error.
            if (!lastCharIsNotUnderscore)
                type = AccessExpressionTokenType.Unknown;
        }

        /// <summary>
        /// Only spaces and tabs count as blanks; other whitespace, such as a newline, falls through
        /// to an Unknown token.
        /// </summary>
        private int SkipWhitespace(ReadOnlySpan<char> span, int charPos)
        {
            for (; charPos < span.Length; charPos++)
            {
                var ch = span[charPos];
                if (ch != ' ' && ch != '\t')
                    break;
            }
            return charPos;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
