/*
 * Narrows a provider's libraries to those that also implement the target builder's ILibrary
 * interface, copied into an array so later registrations do not change the result.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Target.Builder.Itf;
using JetBrains.Annotations;


namespace AX.Library.Extensions
{
    public static class LibraryProviderExtensions
    {
        public static IReadOnlyCollection<AX.Target.Builder.Itf.ILibrary> GetTargetLibraries([NotNull] this ILibraryProvider libraryProvider)
        {
            return libraryProvider.GetLibraries().OfType<AX.Target.Builder.Itf.ILibrary>().ToArray();
        }
    }
}
