/*
 * Declares analyzers that expose a single result object under a name.
 */
using JetBrains.Annotations;

namespace AX.Text.Analyzer
{
    [PublicAPI]
    public interface IAnalyzerWithResult
    {
        string ResultName { get; }
        object AnalyzerResult();
    }
}
