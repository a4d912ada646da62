namespace AX.Welrator.OMS.Utils
{
    /// <summary>
    /// Reads the PLC family from its order number (MLFB): the character at index 5 (2 or 5) gives the series, and
    /// for series 5 the character at index 10 (F or T) gives the D variant.
    /// </summary>
    internal static class MlfbUtils
    {
        public static SimaticType GetPlcType(string mlfb)
        {
            if (mlfb == null || mlfb.Length < 11)
            {
                return SimaticType.Undefined;
            }

            switch (mlfb[5])
            {
                case '2':
                    return SimaticType.S7_1200;
                case '5':
                    return mlfb[10] == 'F' || mlfb[10] == 'T' ? SimaticType.S7_1500D : SimaticType.S7_1500;
                default:
                    return SimaticType.Undefined;
            }
        }
    }
}
