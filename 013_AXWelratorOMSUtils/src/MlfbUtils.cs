namespace AX.Welrator.OMS.Utils
{
    /// <summary>
    /// Reads the PLC family from its order number (MLFB), e.g. "NNNN SXX-XYZZZ-ZZZZ": the series digit S is 2 for
    /// an S7-1200 and 5 for an S7-1500, where Y is F or T for an S7-1500F or S7-1500T.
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
