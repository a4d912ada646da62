namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using System.IO;

  public static class StreamUtils
  {
    /// <summary>
    /// Reads the given stream.
    /// </summary>
    /// <param name="input">The <see cref="Stream"/>.</param>
    /// <returns>The array of read bytes.</returns>
    public static byte[] ReadToEnd(this Stream input)
    {
      // A MemoryStream is copied whole with ToArray, ignoring its current position; other streams
      // are read from their current position.
      if (input is MemoryStream ms)
      {
        return ms.ToArray();
      }
      else
      {
        using (var memoryStream = new MemoryStream())
        {
          input.CopyTo(memoryStream);
          return memoryStream.ToArray();
        }
      }
    }
  }
}
