/*
 * Result for a direct-variable access: the direct-variable token plus the dotted type name parsed
 * after the colon. Properties asks the token for its address description on every read. Valid
 * reflects only that token's flag, not the validity of the type-reference names.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class AccessExpressionUserDirectAddress : AccessExpression
    {
        public IReadOnlyList<NamedSymbolPathElement> TypeReference { get; }
        AccessExpressionToken DirectVariable { get; }
        public DirectVariableProperties Properties => DirectVariable.GetValue<DirectVariableProperties>();
        public override bool Valid => DirectVariable.Valid;
        public AccessExpressionUserDirectAddress(string inputString,
            AccessExpressionToken directVariable,
            IReadOnlyList<NamedSymbolPathElement> typeReference)
                : base(inputString)
        {
            if (directVariable == null)
            {
                throw new ArgumentNullException(nameof(directVariable));
            }
            // The type check ties this object to the token subclass that AccessExpressionToken
            // requires for DirectVariable tokens.
            if (directVariable.Type != AccessExpressionTokenType.DirectVariable)
            {
                throw new ArgumentOutOfRangeException(nameof(directVariable));
            }
            if (typeReference == null)
            {
                throw new ArgumentOutOfRangeException(nameof(typeReference));
            }

            DirectVariable = directVariable;
            TypeReference = typeReference;
        }
    }
}
