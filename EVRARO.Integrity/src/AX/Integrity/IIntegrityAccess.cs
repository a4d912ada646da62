/*
 * Supplies package resources by name as streams, returning null when a resource is absent.
 */
using System.IO;
using JetBrains.Annotations;

namespace AX.Integrity
{
    [PublicAPI]
    public interface IIntegrityAccess
    {
        [JetBrains.Annotations.CanBeNull]
        Stream TryGetStream([JetBrains.Annotations.NotNull] string resourceName);
    }
}
