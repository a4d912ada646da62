/*
 * Numeric index inside a bracket group that keeps its Number token. Value asks the token for a
 * long on each read, and Valid copies the token's flag. The constructor rejects null and
 * non-Number tokens.
 */
using System;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class IndexedSymbolPathElementIndexNumber : IndexedSymbolPathElementIndex
    {
        readonly AccessExpressionToken _token;

        public IndexedSymbolPathElementIndexNumber(AccessExpressionToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException(nameof(token));
            }
            if (token.Type != AccessExpressionTokenType.Number)
            {
                throw new ArgumentOutOfRangeException(nameof(token));
            }

            _token = token;
        }

        public long Value => _token.GetValue<long>();

        public override bool Valid => _token.Valid;
    }
}
