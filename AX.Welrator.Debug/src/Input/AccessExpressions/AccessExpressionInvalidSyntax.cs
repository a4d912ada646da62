namespace AX.Welrator.Debug.Input.AccessExpressions
{
    /// <summary>
    /// Invalid access expression to return from parser if the syntax is invalid.
    /// </summary>
    internal class AccessExpressionInvalidSyntax : AccessExpression
    {
        /// <summary>
        /// Constructing with input string.
        /// </summary>
        /// <param name="inputString"></param>
        public AccessExpressionInvalidSyntax(string inputString)
            : base(inputString)
        {
        }

        /// <inheritdoc/>
        public override bool Valid => false;
    }
}
