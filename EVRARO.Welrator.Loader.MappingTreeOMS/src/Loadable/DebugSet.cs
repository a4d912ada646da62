namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  /// <summary>
  /// Implementation of a DebugSet Contribution
  /// </summary>
  public class DebugSet
  {
    /// <summary>
    /// Creates a new <see cref="DebugSet"/> instance.
    /// </summary>
    public DebugSet(byte[] debugSymbols, byte[] hash)
    {
      // Both arrays are kept by reference and may be null when no symbols are present.
      DebugSymbols = debugSymbols;
      HashOfDebugSymbols = hash;
    }

    public string Name => "DebugSet";

    public byte[] DebugSymbols { get; }

    public byte[] HashOfDebugSymbols { get; }

    public uint DebugSymbolsKey { get; set; }
  }
}
