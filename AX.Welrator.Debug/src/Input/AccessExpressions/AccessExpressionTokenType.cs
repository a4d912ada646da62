/*
 * Lists the token kinds of an access expression, including end of input and unknown.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    enum AccessExpressionTokenType
    {
        Unknown,
        EoF,
        Period,
        Comma,
        OpenBracket,
        CloseBracket,
        Number,
        Ident,
        Wildcard,
        DirectVariable,
        Colon,
        Deref
    }
}
