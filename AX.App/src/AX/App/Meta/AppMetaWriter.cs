using JetBrains.Annotations;
using System;
using System.IO;
using System.Text.Json;

namespace AX.App.Meta
{
    /// <summary>
    /// Writer for an app.json file.
    /// </summary>
    [PublicAPI]
    public class AppMetaWriter
    {
        /// <summary>
        /// Writes <paramref name="appMeta"/> to <paramref name="stream"/>.
        /// </summary>
        /// <param name="stream">The stream to write to.</param>
        /// <param name="appMeta">The app meta-information to be written.</param>
        /// <exception cref="AppException">An error occurred while processing the file.</exception>
        public static void Write([NotNull] Stream stream, [NotNull] AppMeta appMeta)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (appMeta == null) throw new ArgumentNullException(nameof(appMeta));
            try
            {
                // Disposing the writer flushes buffered output; the stream itself is not closed
                // here.
                using (var jsonWriter = new Utf8JsonWriter(stream))
                {
                    jsonWriter.WriteStartObject();

                    // Always writes Current, not appMeta.MetaVersion, so rewritten files declare
                    // the version this writer produces.
                    jsonWriter.WriteString("meta-version", AppMeta.Current.ToString());

                    jsonWriter.WriteStartObject("header");
                    jsonWriter.WriteString("name", appMeta.Name);
                    jsonWriter.WriteString("version", appMeta.Version.ToString());
                    jsonWriter.WriteString("gen-version", appMeta.GeneratorVersion.ToString());
                    jsonWriter.WriteEndObject();

                    jsonWriter.WriteEndObject();
                }
            }
            catch (Exception ex)
            {
                // appMeta is already known to be non-null here, so building the message cannot
                // fail.
                throw new AppException($"Error writing meta information for {appMeta.Name}.", ex);
            }
        }
    }
}
