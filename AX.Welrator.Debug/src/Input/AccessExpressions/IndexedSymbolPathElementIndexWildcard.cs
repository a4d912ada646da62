/*
 * Wildcard index inside a bracket group; it has no value and keeps its token only for the validity
 * flag. The constructor rejects null and non-Wildcard tokens.
 */
using System;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class IndexedSymbolPathElementIndexWildcard : IndexedSymbolPathElementIndex
    {
        readonly AccessExpressionToken _token;

        public IndexedSymbolPathElementIndexWildcard(AccessExpressionToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }
            if (token.Type != AccessExpressionTokenType.Wildcard)
            {
                throw new ArgumentOutOfRangeException(nameof(token));
            }

            _token = token;
        }
        public override bool Valid => _token.Valid;
    }
}
