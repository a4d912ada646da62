/*
 * Opens a zipped app container, locks it, and parses its loadable set and optional debug symbols
 * in the constructor. The package stays open for the reader's lifetime because Read fetches each
 * code block's bytes from it on demand, and Dispose closes it.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using System;
  using System.IO;
  using System.Linq;
  using AX.App;
  using AX.Integrity;
  using AX.Welrator.Loadable;
  using AX.Welrator.Loadable.Format;

  /// <summary>
  /// Implementation of an <see cref="ILoadableReader"/> for app container files.
  /// </summary>
  public class AppFileLoadableReader : ILoadableReader, IDisposable
  {
    private readonly ZipAppPackage _app;

    public AppFileLoadableReader(string simaticAppFile)
    {
      _app = new ZipAppPackage(simaticAppFile, IntegrityCheck.CalculateChecksumAsByteArray);
      _app.Lock();
      using (Stream loadableStream = _app.TryGetLoadable())
      {
        if (loadableStream == null)
        {
          // A container without a loadable is rejected, so LoadableSet is set whenever
          // construction succeeds.
          throw new AppException("Loadable stream could not be read.");
        }

        LoadableSet = WelratorLoadableReader.Read<LoadableSet>(loadableStream);
        using (Stream debugStream = _app.TryGetDebugInfo())
        {
          // Debug info is optional; without it ExtendedDebugSet stays null.
          if (debugStream != null)
          {
            byte[] debugSymbols = debugStream.ReadToEnd();
            // The hash is taken from the loadable set rather than computed from the debug bytes.
            ExtendedDebugSet = new DebugSet(debugSymbols, LoadableSet.ExtendedDebugSymbols.HMac.ToArray());
          }
        }
      }
    }

    /// <summary>
    /// Returns the debug set with debug symbols.
    /// </summary>
    public DebugSet ExtendedDebugSet { get; }

    /// <summary>
    /// Returns a loadable set.
    /// </summary>
    public LoadableSet LoadableSet { get; }

    public byte[] Read(CodeBlock block)
    {
      using (Stream binaryStream = _app.TryOpenResource(block.BinaryLocation))
      using (var ms = new MemoryStream())
      {
        binaryStream.CopyTo(ms);
        return ms.ToArray();
      }
    }

    public void Dispose()
    {
      _app.Dispose();
    }
  }
}
