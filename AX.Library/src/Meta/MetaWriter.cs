/*
 * Serializes LibraryMeta to a stream as UTF-8 JSON in the layout MetaReader expects, with the
 * library id as the first header property and each dependency as a name-to-version property. Any
 * failure is rethrown as LibraryException naming the library id.
 */
using System.IO;
using System.Text.Json;
using JetBrains.Annotations;


namespace AX.Library.Meta
{
    /// <summary>
    /// This is the counterpart to <see cref="MetaReader"/>.
    /// </summary>
    [PublicAPI]
    public class MetaWriter
    {
        public static void Write([NotNull] Stream stream, [NotNull] LibraryMeta libraryMeta)
        {
            if (stream == null)
            {
                throw new System.ArgumentNullException(nameof(stream));
            }

            if (libraryMeta == null)
            {
                throw new System.ArgumentNullException(nameof(libraryMeta));
            }

            try
            {
                // Disposing the Utf8JsonWriter at the end of the using block flushes the buffered
                // JSON into the stream.
                using (var writer = new Utf8JsonWriter(stream))
                {
                    writer.WriteStartObject();

                    var libraryId = libraryMeta.LibraryId;

                    writer.WriteString("meta-version", libraryMeta.MetaVersion.ToString());

                    writer.WriteStartObject("header");
                    // Must stay the first header entry, because MetaReader takes the first header
                    // property as the library id.
                    WriteLibraryId(writer, in libraryId);
                    writer.WriteString("gen-version", libraryMeta.GeneratorVersion.ToString());
                    writer.WriteString("frontend-version", libraryMeta.FrontendVersion.ToString());
                    writer.WriteEndObject();
                    
                    writer.WriteStartObject("dependencies");
                    foreach (var id in libraryMeta.DependentLibraries)
                    {
                        WriteLibraryId(writer, in id);
                    }

                    writer.WriteEndObject();

                    writer.WriteEndObject();
                }
            }
            catch (System.Exception e)
            {
                throw new LibraryException($"Error writing meta information for {libraryMeta.LibraryId}.", e);
            }
        }
        
        
        private static void WriteLibraryId([NotNull] Utf8JsonWriter writer, in LibraryId libraryId)
        {
            // Writes the pair as one property, e.g. "Core": "1.0.0", so library names serve as
            // JSON keys.
            writer.WriteString(libraryId.Name, libraryId.Version.ToString());
        }
    }
}
