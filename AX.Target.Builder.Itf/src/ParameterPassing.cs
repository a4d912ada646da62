/*
 * Chooses by-value or by-reference passing, stored as a ushort.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public enum ParameterPassing : ushort
    {
        ByValue,
        ByReference
    }
}
