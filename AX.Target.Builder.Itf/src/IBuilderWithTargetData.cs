using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// Target-specific builder that allows setting data directly.
    /// Useful for debug info and other target artifacts.
    /// </summary>
    [PublicAPI]
    public interface IBuilderWithTargetData
    {
        /// <summary>
        /// Sets target-specific data that will be included in the build result.
        /// This allows the abstract driver to handle the build result without knowing the specific type.
        /// </summary>
        /// <param name="result">Target-specific result object</param>
        void SetData([NotNull] object result);
        
        /// <summary>
        /// Gets the name of the result property to use when setting target data.
        /// This allows targets to specify what the result should be called.
        /// </summary>
        string ResultName { get; }
    }
}
