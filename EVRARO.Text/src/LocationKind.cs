/*
 * Enumerates, one byte each, where a location comes from.
 */
using JetBrains.Annotations;

namespace AX.Text
{
    [PublicAPI]
    public enum LocationKind : byte
    {
        None,
        SourceFile,
        Library,
    }
}
