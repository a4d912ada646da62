/*
 * Parses a debugger access expression by recursive descent over the lexer's tokens, read through a
 * SafeEnumerator that reports whether a current token exists. Input starting with an identifier
 * becomes a symbol path of names, bracket index groups and dereference steps. Input starting with
 * a direct-variable token must be followed by a colon and a dotted type name. Every grammar error
 * is thrown as a parse exception and caught at the top, so callers get an
 * AccessExpressionInvalidSyntax object instead of an exception. Lexical validity is kept separate:
 * tokens flagged invalid still build a syntactically complete expression whose Valid is false.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class AccessExpressionParser
    {
        public AccessExpression ParseAddressExpression(string input)
        {
            if (input is null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            var expressionLexer = new AccessExpressionLexer(input);
            try
            {
                // CurrentItemAvailable is checked before any MoveNext, so the wrapper already sits
                // on the first token. The using statement disposes it on every exit path.
                using var enumerator = new SafeEnumerator<AccessExpressionToken>(expressionLexer.GetEnumerator());
                if (!enumerator.CurrentItemAvailable)
                {
                    // Input for which the lexer yields no token is a syntax error rather than an
                    // empty path.
                    throw new AccessExpressionParseException(input, 0, "Empty");
                }
                var startExpression = ParseStartExpression(input, enumerator);
                if (enumerator.CurrentItemAvailable)
                {
                    throw new AccessExpressionParseException(input, enumerator.CurrentItem.Pos, "Unexpected token");
                }
                return startExpression;
            }
            catch (AccessExpressionParseException)
            {
                // The error position and message are dropped here; only the raw input survives in
                // the invalid-syntax result.
                return new AccessExpressionInvalidSyntax(input);
            }
        }

        AccessExpression ParseStartExpression(string input, SafeEnumerator<AccessExpressionToken> enumerator)
        {
            var token = enumerator.CurrentItem; // enumerator.CurrentItemAvailable == true is checked by caller
            // The identifier case does not advance, because ParseQualifierExpression reads that
            // identifier itself. The direct-variable token is consumed here and kept whole for the
            // result. Example: tokens DirectVariable Colon Ident Period Ident give a two-name type
            // reference.
            switch (token.Type)
            {
                case AccessExpressionTokenType.Ident:
                    var path = new List<SymbolPathElement>();
                    ParseQualifierExpression(input, enumerator, path);
                    return new AccessExpressionUserSymbolPath(input, path);

                case AccessExpressionTokenType.DirectVariable:
                    enumerator.MoveNext();
                    MatchAndSkip(input, enumerator, AccessExpressionTokenType.Colon, "Colon");

                    var typeReference = new List<NamedSymbolPathElement>();
                    ParseSimpleQualifierExpression(input, enumerator, typeReference);
                    return new AccessExpressionUserDirectAddress(input, token, typeReference.AsReadOnly());

                default:
                    throw new AccessExpressionParseException(input, token.Pos, "Unexpected token");
            }
        }

        /// <summary>
        /// Reads one identifier, then loops over what follows it. A period recurses for the next
        /// identifier, and that nested call only returns at end of input, so the outer loop ends
        /// right after it. Example: tokens a Period b OpenBracket 1 Comma 2 CloseBracket
        /// OpenBracket 3 CloseBracket Deref give Named a, Named b, Indexed[1,2], Indexed[3], Deref.
        /// </summary>
        void ParseQualifierExpression(string input, SafeEnumerator<AccessExpressionToken> enumerator, List<SymbolPathElement> elements)
        {
            if (!enumerator.CurrentItemAvailable)
            {
                // Position input.Length marks the error at end of input, as after a trailing
                // period.
                throw new AccessExpressionParseException(input, input.Length, "Ident expected");
            }

            var token = enumerator.CurrentItem;
            enumerator.MoveNext();

            if (token.Type != AccessExpressionTokenType.Ident)
            {
                throw new AccessExpressionParseException(input, token.Pos, "Ident expected");
            }

            // The token's Valid flag is stored, so a flagged identifier still yields a path, only
            // with Valid false.
            elements.Add(new NamedSymbolPathElement(token.GetValue<string>(), token.Valid));

            while (enumerator.CurrentItemAvailable)
            {
                if (enumerator.CurrentItem.Type == AccessExpressionTokenType.Period)
                {
                    enumerator.MoveNext();
                    // parse another qualifier
                    ParseQualifierExpression(input, enumerator, elements);
                }
                else if (enumerator.CurrentItem.Type == AccessExpressionTokenType.OpenBracket)
                {
                    // parse another index - examples: Y[1][2]
                    while (enumerator.CurrentItemAvailable &&
                        enumerator.CurrentItem.Type == AccessExpressionTokenType.OpenBracket)
                    {
                        // Each bracket group becomes its own element, so [1][2] gives two elements
                        // while [1,2] gives one element with two indices.
                        ParseIndexSequence(input, enumerator, elements);
                    }
                }
                else if (enumerator.CurrentItem.Type == AccessExpressionTokenType.Deref)
                {
                    enumerator.MoveNext();
                    elements.Add(new DerefSymbolPathElement());
                }
                else
                {
                    // Anything else after a name, such as a colon or a number, ends parsing with a
                    // syntax error.
                    throw new AccessExpressionParseException(input, enumerator.CurrentItem.Pos, "Unexpected token");
                }
            }
        }

        /// <summary>
        /// Consumes one bracket group: '[' then one or more comma-separated indices then ']'. Empty
        /// brackets fail in ParseIndex with "Index expected", because ']' is neither a number nor a
        /// wildcard.
        /// </summary>
        void ParseIndexSequence(
            string input,
            SafeEnumerator<AccessExpressionToken> enumerator,
            ICollection<SymbolPathElement> elements)
        {
            if (!enumerator.CurrentItemAvailable)
            {
                throw new AccessExpressionParseException(input, input.Length, "'[' expected");
            }

            var token = enumerator.CurrentItem;
            enumerator.MoveNext();

            if (token.Type != AccessExpressionTokenType.OpenBracket)
            {
                throw new AccessExpressionParseException(input, token.Pos, "'[' expected");
            }

            var parsedIndex = ParseIndex(input, enumerator);

            var list = new List<IndexedSymbolPathElementIndex>();
            list.Add(parsedIndex);
            while (enumerator.CurrentItemAvailable &&
                   enumerator.CurrentItem.Type == AccessExpressionTokenType.Comma)
            {
                // there is another index
                enumerator.MoveNext();
                parsedIndex = ParseIndex(input, enumerator);
                list.Add(parsedIndex);
            }

            // Input ending inside a group, such as a[1, reports the error at input.Length.
            if (!enumerator.CurrentItemAvailable)
            {
                throw new AccessExpressionParseException(input, input.Length, "']' expected");
            }

            if (enumerator.CurrentItem.Type != AccessExpressionTokenType.CloseBracket)
            {
                throw new AccessExpressionParseException(input,
                    enumerator.CurrentItem.Pos, "] expected");
            }

            enumerator.MoveNext();

            elements.Add(new IndexedSymbolPathElement(list));
        }

        IndexedSymbolPathElementIndex ParseIndex(string input, SafeEnumerator<AccessExpressionToken> enumerator)
        {
            // CurrentItem is read before the availability check and may be null when no token
            // remains, hence the fallback to the end-of-input position.
            var token = enumerator.CurrentItem;
            if (!enumerator.CurrentItemAvailable)
            {
                throw new AccessExpressionParseException(input, token?.Pos ?? input.Length, "Index expected");
            }

            // Only number and wildcard tokens are indices; identifiers or nested expressions
            // inside brackets are syntax errors.
            if (token.Type == AccessExpressionTokenType.Number)
            {
                enumerator.MoveNext();
                return new IndexedSymbolPathElementIndexNumber(token);
            }

            if (token.Type == AccessExpressionTokenType.Wildcard)
            {
                enumerator.MoveNext();
                return new IndexedSymbolPathElementIndexWildcard(token);
            }

            throw new AccessExpressionParseException(input, token.Pos, "Index expected");
        }

        /// <summary>
        /// Requires the current token to be of the given type and consumes it; the name only fills
        /// the error message.
        /// </summary>
        void MatchAndSkip(
            string input,
            SafeEnumerator<AccessExpressionToken> enumerator,
            AccessExpressionTokenType tokenType,
            string tokenname)
        {
            if (!enumerator.CurrentItemAvailable)
            {
                throw new AccessExpressionParseException(input, input.Length, tokenname + " expected");
            }

            var token = enumerator.CurrentItem;

            if (token.Type != tokenType)
            {
                throw new AccessExpressionParseException(input,
                    token.Pos,
                    tokenname + " expected");
            }

            enumerator.MoveNext();
        }

        /// <summary>
        /// Same as ParseQualifierExpression but allows only periods between names, so brackets or
        /// dereferences in a direct variable's type reference are syntax errors.
        /// </summary>
        void ParseSimpleQualifierExpression(string input, SafeEnumerator<AccessExpressionToken> enumerator, List<NamedSymbolPathElement> elements)
        {
            if (!enumerator.CurrentItemAvailable)
            {
                throw new AccessExpressionParseException(input, input.Length, "Ident expected");
            }

            var token = enumerator.CurrentItem;
            enumerator.MoveNext();

            if (token.Type != AccessExpressionTokenType.Ident)
            {
                throw new AccessExpressionParseException(input, token.Pos, "Ident expected");
            }

            elements.Add(new NamedSymbolPathElement(token.GetValue<string>(), token.Valid));

            while (enumerator.CurrentItemAvailable)
            {
                if (enumerator.CurrentItem.Type == AccessExpressionTokenType.Period)
                {
                    enumerator.MoveNext();
                    ParseSimpleQualifierExpression(input, enumerator, elements);
                }
                else
                {
                    throw new AccessExpressionParseException(input, enumerator.CurrentItem.Pos, "Unexpected token");
                }
            }
        }
    }
}
