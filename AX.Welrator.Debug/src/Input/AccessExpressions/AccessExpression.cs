using System;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    /// <summary>
    /// Input expression to access debug elements.
    /// </summary>
    internal abstract class AccessExpression
    {
        /// <summary>
        /// Input string of the expression.
        /// </summary>
        public string InputString { get; }

        /// <summary>
        /// Abstract base class constructor.
        /// </summary>
        /// <param name="inputString">Input string of the token.</param>
        protected AccessExpression(string inputString)
        {
            // Null is rejected so every expression, valid or not, keeps the text it came from; an
            // empty string is accepted.
            if (inputString == null)
                throw new ArgumentNullException(nameof(inputString));
            InputString = inputString;
        }

        /// <summary>
        /// Validate the expression syntax.
        /// </summary>
        public abstract bool Valid { get; }
    }
}
