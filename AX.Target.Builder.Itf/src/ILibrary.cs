using JetBrains.Annotations;
using System.IO;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// General code library (struct or compile) that can be embedded.
    /// </summary>
    [PublicAPI]
    public interface ILibrary
    {
        /// <summary>
        /// Name the library is known by.
        /// </summary>
        [NotNull] string Name { get; }

        /// <summary>
        /// Returns null when the library has no resource of that name; the caller owns and disposes
        /// the returned stream.
        /// </summary>
        [CanBeNull] Stream OpenResource([NotNull] string name);
    }
}
