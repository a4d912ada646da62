/*
 * Serializes (type, version) pairs into a UTF-8 JSON object that maps each type to an array of its
 * versions, so ("A","1"), ("B","2"), ("A","3") becomes {"A":["1","3"],"B":["2"]}. Keys appear in
 * first-seen order.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.Loadable
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text.Json;

  internal class VersionTools
  {
    public static byte[] GenerateVersionChunk(IEnumerable<(string Type, string Version)> versions)
    {
      using (var memoryStream = new MemoryStream())
      {
        using (var writer = new Utf8JsonWriter(memoryStream))
        {
          writer.WriteStartObject();
          foreach (var versionGroup in versions.GroupBy(z => z.Type))
          {
            writer.WritePropertyName(versionGroup.Key);

            writer.WriteStartArray();

            foreach ((string Type, string Version) version in versionGroup)
            {
              writer.WriteStringValue(version.Version);
            }

            writer.WriteEndArray();
          }

          writer.WriteEndObject();
        }

        return memoryStream.ToArray();
      }
    }
  }
}
