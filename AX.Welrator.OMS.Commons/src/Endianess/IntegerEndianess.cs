namespace AX.Welrator.OMS.Commons.Endianess
{
    /// <summary>
    /// Little is 0, so an unset value means little-endian.
    /// </summary>
    public enum IntegerEndianess
    {
        Little = 0,
        Big = 1
    }
}
