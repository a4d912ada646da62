/*
 * Declares analyzers as components that register themselves with a service registry.
 */
using JetBrains.Annotations;

namespace AX.Text.Analyzer
{
    [PublicAPI]
    public interface IAnalyzer
    {
        void Register([NotNull] IServiceRegistry serviceRegistry);
    }
}
