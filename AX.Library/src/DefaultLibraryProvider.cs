/*
 * Keeps registered libraries in a dictionary keyed by LibraryId, so lookups and duplicate checks
 * use LibraryId equality (name ignoring case, equal version). RegisterLibrary admits at most one
 * version per name. OpenLibrary returns the reader of a registered library, or throws
 * LibraryException for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;


namespace AX.Library
{
    [PublicAPI]
    public class DefaultLibraryProvider : ILibraryProvider
    {
        /// <summary>
        /// Shared instance that starts with no libraries.
        /// </summary>
        [NotNull]
        public static ILibraryProvider Empty { get; } = new DefaultLibraryProvider();

        [NotNull]
        private IDictionary<LibraryId, ILibrary> Libraries { get; } = new Dictionary<LibraryId, ILibrary>();


        public IEnumerable<LibraryId> GetLibraryIds()
        {
            return Libraries.Keys;
        }


        public IEnumerable<ILibrary> GetLibraries()
        {
            return Libraries.Values;
        }


        public void RegisterLibrary([NotNull] ILibrary library)
        {
            if (library == null)
            {
                throw new ArgumentNullException(nameof(library));
            }

            var id = library.Id;
            
            if (Libraries.ContainsKey(id))
            {
                // If library is already stored, nothing needs to be done.
                return;
            }

            // Registering the same id twice already returned early above, so reaching here means
            // another version under this name. For example, with Core 1.0.0 stored, registering
            // Core 2.0.0 throws, and the message quotes the stored key/library pair.
            if (Libraries.Keys.Any(k => k.Name == id.Name))
            {
                var pair = Libraries.FirstOrDefault(l => l.Key.Name == id.Name);
                throw new LibraryException($"Version clash between {pair} and {id}.");
            }

            Libraries[id] = library;
        }


        ILibraryReader ILibraryProvider.OpenLibrary(in LibraryId id) => OpenLibrary(in id);


        public ILibraryReader OpenLibrary(in LibraryId id)
        {
            if (!Libraries.TryGetValue(id, out var library))
            {
                throw new LibraryException($"Unresolved reference to library {id}.");
            }

            return library.GetReader();
        }
    }
}
