using AX.App.Meta;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.IO;

namespace AX.App
{
    /// <summary>
    /// Interface to an app.
    /// </summary>
    [PublicAPI]
    public interface IApp
    {
        /// <summary>
        /// Returns the application meta-information.
        /// </summary>
        [NotNull]
        AppMeta GetMeta();

        /// <summary>
        /// Gets the 'loadable.json' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the loadable or <c>null</c> if 'loadable.json' does not exist in the package.</returns>
        [CanBeNull]
        Stream TryGetLoadable();

        /// <summary>
        /// Gets the 'debuginfo.dat' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the debug information or <c>null</c> if 'debuginfo.dat' does not exist in the package.</returns>
        [CanBeNull]
        Stream TryGetDebugInfo();

        /// <summary>
        /// Gets the 'symbols.dat'/'symbols.json' resource.
        /// </summary>
        /// <returns>A stream that can be used to read the symbols.</returns>
        /// <exception cref="AppException">Symbols do not exist in the zip-archive.</exception>
        [NotNull]
        Stream GetSymbolInfo();

        /// <summary>
        /// Tries to open the named resource.
        /// </summary>
        /// <param name="resourceName">Name of the resource to open, e.g. 'loadable.json'.</param>
        /// <returns>A stream that can be used to read from the resource or <c>null</c> if the resource could not be found.</returns>
        [CanBeNull]
        Stream TryOpenResource([NotNull] string resourceName);

        /// <summary>
        /// Enumerates the names of the resources in the app.
        /// </summary>
        [NotNull, ItemNotNull]
        IEnumerable<string> EnumerateResources();

        /// <summary>
        /// Takes an exclusive lock on the backing file. It must be called before the first resource
        /// access for reads to share the locked stream.
        /// </summary>
        void Lock();
    }
}
