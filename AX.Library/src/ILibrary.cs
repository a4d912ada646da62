/*
 * Declares a library, identified by name and version, that yields a reader, and a provider that
 * lists libraries and opens one by id.
 */
using System.Collections.Generic;
using JetBrains.Annotations;


namespace AX.Library
{
    [PublicAPI]
    public interface ILibrary
    {
        LibraryId Id { get; }
        [NotNull]
        ILibraryReader GetReader();
    }

    public interface ILibraryProvider
    {
        [NotNull]
        ILibraryReader OpenLibrary(in LibraryId id);
        [NotNull]
        IEnumerable<LibraryId> GetLibraryIds();
        [NotNull, ItemNotNull]
        IEnumerable<ILibrary> GetLibraries();
    }
}
