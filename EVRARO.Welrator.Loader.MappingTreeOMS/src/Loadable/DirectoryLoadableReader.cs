namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using System;
  using System.IO;
  using System.Linq;

  /// <summary>
  /// Implementation of an <see cref="ILoadableReader"/> for plain loadable directories
  /// </summary>
  public class DirectoryLoadableReader : ILoadableReader
  {
    public DirectoryLoadableReader(string fullFileName, string loadableDirectory)
    {
      LoadableSet = AX.Welrator.Loadable.WelratorLoadableReader.Read(fullFileName);
      // The placeholder keeps Path.Combine from receiving null; a missing file leaves
      // ExtendedDebugSet null.
      var debugSetFile = Path.Combine(loadableDirectory,
        LoadableSet.ExtendedDebugSymbols.DebugSymbolsLocation ?? "<dummy>");

      if (File.Exists(debugSetFile))
      {
        ExtendedDebugSet = new DebugSet(File.ReadAllBytes(debugSetFile),
          LoadableSet.ExtendedDebugSymbols.HMac.ToArray());
      }
    }

    /// <summary>
    /// Returns a debug set with debug symbols.
    /// </summary>
    public DebugSet ExtendedDebugSet { get; }

    /// <summary>
    /// Returns a loadable set.
    /// </summary>
    public AX.Welrator.Loadable.Format.LoadableSet LoadableSet { get; }

    public byte[] Read(AX.Welrator.Loadable.Format.CodeBlock block)
    {
      // Reading needs a load location; without one every block read throws.
      if (LoadableSet.LoadLocation == null)
      {
        throw new ArgumentNullException(nameof(LoadableSet.LoadLocation), "The load location of loadable was not set.");
      }

      return File.ReadAllBytes(Path.Combine(LoadableSet.LoadLocation, block.BinaryLocation));
    }
  }
}
