namespace AX.Welrator.Debug.Input.AccessExpressions
{
    /// <summary>
    /// How an integer token was written in the expression text.
    /// </summary>
    enum AccessExpressionIntTokenType
    {
        /// <summary>
        /// Signed represenation
        /// </summary>
        SignedInt,

        /// <summary>
        /// Usigned represenation
        /// </summary>
        UnsignedInt,

        /// <summary>
        /// Radix base 16, 2, 8
        /// </summary>
        RadixInt
    }
}
