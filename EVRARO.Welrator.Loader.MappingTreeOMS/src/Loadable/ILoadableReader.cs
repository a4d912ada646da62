namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using AX.Welrator.Loadable.Format;

  /// <summary>
  /// Abstraction for reading a loadable.
  /// Consumers should not expect their creator to assign values for default when not given, while
  /// they may expect them to throw exceptions when a required value cannot be provided.
  /// As a result a null should always be expected and should be handled by the user in a way that
  /// does not conflict with the semantic defined in the actual xml loadable.
  /// </summary>
  public interface ILoadableReader
  {
    /// <summary>
    /// Returns the extended debug symbols.
    /// </summary>
    DebugSet ExtendedDebugSet { get; }

    /// <summary>
    /// Returns the loadables content.
    /// </summary>
    LoadableSet LoadableSet { get; }

    /// <summary>
    /// Reads the contents of a loadable.
    /// </summary>
    /// <param name="block">The <see cref="CodeBlock"/>.</param>
    /// <returns>The array of read bytes.</returns>
    byte[] Read(CodeBlock block);
  }
}
