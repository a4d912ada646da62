/*
 * Parses an app.json stream into an AppMeta, the same layout AppMetaWriter writes: meta-version at
 * the root, and name, version and gen-version inside a header object. Any failure ends in an
 * AppException, so callers never get a partly filled result.
 */
using JetBrains.Annotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text.Json;
using SemanticVersioning;
using Version = SemanticVersioning.Version;

namespace AX.App.Meta
{
    /// <summary>
    /// Reader for an app.json file.
    /// </summary>
    [PublicAPI]
    public class AppMetaReader
    {
        /// <summary>
        /// Reads an app.json meta information file.
        /// </summary>
        /// <exception cref="AppException">An error occurred while processing the file.</exception>
        /// <remarks>No partial parsing is done in case of parsing errors.</remarks>
        [NotNull]
        public static AppMeta Read([NotNull] Stream stream)
        {
            // A null stream is reported directly as ArgumentNullException, before the try block
            // that would otherwise wrap it.
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            try
            {
                using (var json = JsonDocument.Parse(stream))
                {
                    var root = json.RootElement;

                    JsonElement elem = root.GetProperty("meta-version");
                    // Versions are parsed strictly, and only the major part must equal Current's:
                    // with Current at 1.0.0, 1.4.2 is accepted and 2.0.0 rejected.
                    var metaVersion = Version.Parse(elem.GetString(), loose: false);
                    if (metaVersion.Major != AppMeta.Current.Major)
                    {
                        throw new AppException($"Unsupported app meta version {metaVersion}");
                    }

                    var header = root.GetProperty("header");

                    elem = header.GetProperty("name");
                    var name = elem.GetString();

                    elem = header.GetProperty("version");
                    Version appVersion = Version.Parse(elem.ToString(), loose: false);

                    elem = header.GetProperty("gen-version");
                    Version genVersion = Version.Parse(elem.ToString(), loose: false);

                    return new AppMeta(metaVersion, name, appVersion, genVersion);
                }
            }
            catch (Exception ex) when (!(ex is AppException))
            {
                // The filter lets the unsupported-version AppException through unchanged. Missing
                // properties, malformed JSON or version text, and a null name rejected by the
                // AppMeta constructor are all wrapped here.
                throw new AppException("Error reading meta information.", ex);
            }
        }
    }
}
