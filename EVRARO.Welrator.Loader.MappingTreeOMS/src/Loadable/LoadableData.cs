/*
 * Wraps an ILoadableReader and prepares blocks ordered with code blocks last, Guid-keyed debug-set
 * contributions, and debug symbols parsed on a background task. Parsing starts in the constructor,
 * and the first read of ExtendedDebugSymbols blocks until it finishes. Contributions join the
 * reader's symbols, their hash and a JSON version chunk with any caller-supplied entries.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Threading.Tasks;
  using AX.Welrator.DebugInfo.Access;
  using AX.Welrator.Loadable.Format;
  using AX.Welrator.OMS.Utils;
  using AX.Welrator.OMS.Utils.ESSourceInfo;

  /// <summary>
  /// Takes a <see cref="ILoadableReader"/> reads the extended debug symbols in memory and generates
  /// the debug set contributions for the OMS tool.
  /// </summary>
  public sealed class LoadableData : IDisposable
  {
    internal const string ESContributionContainerName = "DebugSet";

    private readonly Task<DebugInfoGlobalVariableAccess> _extendedDebugSymbols;
    private readonly ILoadableReader _loadableReader;

    public LoadableData(ILoadableReader loadableReader, IEnumerable<(string, string)> additionalVersionInfos, IEnumerable<(Guid, byte[])> esSourceInfoContributions = null)
    {
      _loadableReader = loadableReader;
      // If the reader has no debug set, null is passed and the task completes with a null result.
      _extendedDebugSymbols = ReadExtendedDebugSymbolsAsync(_loadableReader.ExtendedDebugSet?.DebugSymbols);

      // Sort so that CodeBlocks come last. This way, Variables will come before Functions
      List<Block> blocks = _loadableReader.LoadableSet.Blocks;
      // Sorts the reader's own list in place, so its LoadableSet sees the new order too; for
      // example, comparing a code block with a data block returns 1 and places the code block
      // after it.
      blocks.Sort((block1, block2) =>
      {
        if (block1 is CodeBlock)
        {
          return block2 is CodeBlock ? 0 : 1;
        }

        return block2 is CodeBlock ? -1 : 0;
      });

      Blocks = blocks;

      // Generate Debug Set Contributions
      byte[] versionData = VersionTools.GenerateVersionChunk(EnumerateVersions(_loadableReader.LoadableSet, additionalVersionInfos));
      // The contributions are yielded lazily, each time ESContributions is enumerated; only the
      // version chunk is computed here.
      ESContributions = GenerateDebugSetContributions(_loadableReader.ExtendedDebugSet, versionData)
        .Concat(esSourceInfoContributions ?? Enumerable.Empty<(Guid, byte[])>());
    }

    internal IEnumerable<Block> Blocks { get; }

    internal IEnumerable<(Guid, byte[])> ESContributions { get; }

    /// <summary>
    /// Blocks on the parsing task and returns null when no usable symbols were given.
    /// </summary>
    internal DebugInfoGlobalVariableAccess ExtendedDebugSymbols => _extendedDebugSymbols.Result;

    internal byte[] GetCodeFor(CodeBlock block)
    {
      return _loadableReader.Read(block);
    }

    private static Task<DebugInfoGlobalVariableAccess> ReadExtendedDebugSymbolsAsync(byte[] debugSymbols)
    {
      // Inputs shorter than two bytes are treated as absent; a one-byte array gives a completed
      // task with null.
      if (debugSymbols is null || debugSymbols.Length < 2)
      {
        return Task.FromResult<DebugInfoGlobalVariableAccess>(null);
      }

      var debugDataStream = new MemoryStream(debugSymbols);
      return Task.Run(() => new DebugInfoGlobalVariableAccess(debugDataStream));
    }

    /// <summary>
    /// Yields exactly three entries: symbols, hash, then version data, with the first two null when
    /// there is no debug set.
    /// </summary>
    private static IEnumerable<(Guid, byte[])> GenerateDebugSetContributions(DebugSet extDebugSet, byte[] versionData)
    {
      // Generate DebugSet entries
      yield return (ESSourceInfoIDs.ExtendedSymbolsID, extDebugSet?.DebugSymbols);
      yield return (ESSourceInfoIDs.ExtendedSymbolsHashID, extDebugSet?.HashOfDebugSymbols);
      yield return (ESSourceInfoIDs.VersionInformationID, versionData);
    }

    private static IEnumerable<(string, string)> EnumerateVersions(LoadableSet loadableSet, IEnumerable<(string, string)> additionalVersionInfos)
    {
      // The producer version, when present, is appended after the caller's entries.
      IEnumerable<(string, string)> versionInfos = additionalVersionInfos ?? Array.Empty<(string, string)>();

      if (!(loadableSet.ProducerVersion is null))
      {
        (string, string) producerInfo = (loadableSet.ProducerVersion.ToolName, loadableSet.ProducerVersion.Version);
        versionInfos = versionInfos.Concat(new[] { producerInfo });
      }

      return versionInfos;
    }

    public void Dispose()
    {
      // Waits for the task first, because a task can only be disposed once it has completed.
      _extendedDebugSymbols?.Wait();
      _extendedDebugSymbols?.Dispose();
    }
  }
}
