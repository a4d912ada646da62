namespace AX.Welrator.OMS.Utils
{
    /// <summary>
    /// Numeric values may be stored or compared elsewhere, so keep them stable.
    /// </summary>
    public enum SimaticType
    {
        Undefined = 0,

        /// <summary>
        /// S7-1200
        /// </summary>
        S7_1200 = 1,
        /// <summary>
        /// S7-1500-Standard
        /// </summary>
        S7_1500 = 2,
        /// <summary>
        /// S7-1500F oder S7-1500T
        /// </summary>
        S7_1500D = 3
    }
}
