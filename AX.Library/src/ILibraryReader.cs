/*
 * Declares read access to one library: its parsed metadata, its symbol information and named raw
 * resources as streams.
 */
using System.IO;
using AX.Languages.Iec.Symbols.V1;
using AX.Library.Meta;
using JetBrains.Annotations;


namespace AX.Library
{
    [PublicAPI]
    public interface ILibraryReader
    {
        [NotNull]
        LibraryMeta GetMetaInfo();

        [NotNull]
        AX.Languages.Iec.Symbols.V1.SymbolInfo GetSymbolInfo();


        [NotNull]
        Stream OpenResource([NotNull] string libraryResource);
    }
}
