/*
 * Parses a library.json stream into LibraryMeta, checking the meta format's major version before
 * reading the header's library id, the optional generator and frontend versions and the dependency
 * list. The expected shape is
 * {"meta-version":"1.2.0","header":{"Core":"1.0.0","gen-version":...,"frontend-version":...},"dependencies":{"Dep":"2.1.0"}}.
 * Every failure surfaces as LibraryException.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using JetBrains.Annotations;
using SemanticVersioning;


namespace AX.Library.Meta
{
    [PublicAPI]
    public class MetaReader
    {
        public static LibraryMeta Read([NotNull] Stream stream)
        {
            if (stream == null)
            {
                throw new System.ArgumentNullException(nameof(stream));
            }

            try
            {
                using (var jsonDocument = JsonDocument.Parse(stream))
                {
                    var root = jsonDocument.RootElement;

                    var metaVersion = root.GetProperty("meta-version");
                    var version = Version.Parse(metaVersion.GetString(), loose: false);
                    // Only the major part must match LibraryMeta.Current, so 1.5.0 is accepted and
                    // 2.0.0 rejected.
                    if (version.Major != LibraryMeta.Current.Major)
                    {
                        throw new LibraryException($"Unsupported library meta version {version}");
                    }

                    var header = root.GetProperty("header");
                    using (var titleEnumerator = header.EnumerateObject())
                    {
                        // The library id is the first property of header, which is why MetaWriter
                        // writes it before gen-version and frontend-version.
                        titleEnumerator.MoveNext();
                        var title = titleEnumerator.Current;
                        var libraryId = ReadLibraryId(in title);

                        var generatorVersion = GetOptionalVersion(in header, "gen-version");
                        var frontendVersion = GetOptionalVersion(in header, "frontend-version");

                        var dependencies = root.GetProperty("dependencies");
                        var dependentLibraries = ReadDependencies(in dependencies);

                        return new LibraryMeta(version, frontendVersion, libraryId, dependentLibraries, generatorVersion);
                    }
                }
            }
            catch (System.Exception e) when (!(e is LibraryException))
            {
                // Wraps parse, lookup and version-format errors; a LibraryException thrown above
                // passes through unwrapped because of the filter.
                throw new LibraryException("Error reading meta information.", e);
            }
        }

        [NotNull]
        private static Version GetOptionalVersion(in JsonElement header, [NotNull] string propertyName)
        {
            // Parses versions strictly; an absent property yields 1.0.0.
            return header.TryGetProperty(propertyName, out var version) ? Version.Parse(version.GetString(), loose: false) : new Version(1, 0, 0);
        }


        [NotNull]
        private static System.Collections.Generic.IReadOnlyCollection<LibraryId> ReadDependencies(in JsonElement element)
        {
            // Each property name is a dependency name and its string value is that dependency's
            // version; an empty object gives an empty array.
            return element.EnumerateObject().Select(e => ReadLibraryId(in e)).ToArray();
        }


        private static LibraryId ReadLibraryId(in JsonProperty property)
        {
            return new LibraryId(property.Name, new Version(property.Value.GetString(), loose: false));
        }
    }
}
