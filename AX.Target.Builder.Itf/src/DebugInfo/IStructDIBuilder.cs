using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo
{
    /// <summary>
    /// Members are added by name; Build completes the struct description.
    /// </summary>
    [PublicAPI]
    public interface IStructDIBuilder
    {
        /// <summary>
        ///     Adds a member debug information
        /// </summary>
        void AddMemberDI([NotNull] string name, [NotNull] DebugLocation location);

        /// <summary>
        /// Called once after all members are added.
        /// </summary>
        void Build();
    }
}
