namespace AX.Welrator.Debug
{
    /// <summary>
    /// Represents a lower and upper limit of range.
    /// </summary>
    internal record IndexRange(int Lower, int Upper)
    {
        /// <summary>
        /// Lets callers write var (lo, hi) = range.
        /// </summary>
        public void Deconstruct(out int Lower, out int Upper)
        {
            Lower = this.Lower;
            Upper = this.Upper;
        }
    }
}
