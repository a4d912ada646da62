using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    /// <summary>
    /// Collects enum values; Build must be called once all values are added.
    /// </summary>
    [PublicAPI]
    public interface IEnumDIBuilder
    {
        /// <summary>
        ///     Adds a enum value debug information
        /// </summary>
        void AddValue([NotNull] string name, long value, [NotNull] DebugLocation location);

        /// <summary>
        /// Finish building of the enum data
        /// </summary>
        void Build();
    }
}
