/*
 * Value kinds with no explicit numbers, so UShort is 0 and Int is 9.
 */
namespace AX.Welrator.GenericTaskHandling
{
    public enum GenericTaskParameterValueKind
    {
        UShort,
        BlobAsUShort,
        BitSet8AsByte,
        UInt,
        TimeSpanFromLong,
        UInt8,
        StartTimeFromLong,
        Bool,
        Short,
        Int
    }
}
