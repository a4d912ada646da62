using System.IO;
using JetBrains.Annotations;

namespace EVRARO.Integrity
{
    [PublicAPI]
    public interface IIntegrityAccess
    {
        [JetBrains.Annotations.CanBeNull]
        Stream TryGetStream([JetBrains.Annotations.NotNull] string resourceName);
    }
}
