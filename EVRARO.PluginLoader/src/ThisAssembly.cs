using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Utility class that publish common information about current assembly
/// </summary>
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
static class ThisAssembly
{
    /// <summary>
    /// The name of the configuration used to build an assembly.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The 'File version' for this assembly.
    /// <para>NOTE: On Windows the File version can only be up to 4 digits. Users of the Nerdbank.GitVersioning NuGet package should
    /// consider setting the "AssemblyFileVersionFormat" MSBuild property to limit the revision length.</para>
    /// </summary>
    internal const string AssemblyFileVersion = "1.5.155.48126";

    /// <summary>
    /// The 'Informational version' for this assembly.
    /// </summary>
    internal const string AssemblyInformationalVersion = "1.5.155+febb6a2ac1";

    /// <summary>
    /// The name of this assembly.
    /// </summary>
    internal const string AssemblyName = "EVRARO.PluginLoader";

    /// <summary>
    /// The title of this assembly.
    /// </summary>
    internal const string AssemblyTitle = "EVRARO.PluginLoader";

    /// <summary>
    /// The 'File version' for this assembly (no revision).
    /// </summary>
    internal const string AssemblyVersion = "1.5.0.0";

    /// <summary>
    /// The git commit ID for the commit associated with this build.
    /// </summary>
    internal const string GitCommitId = "febb6a2ac156e37a0d3fab476d811d6b5dc22e4a";

    /// <summary>
    /// The UTC date of the commit that produced this build.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637823894590000000L, DateTimeKind.Utc);

    /// <summary>
    /// Indicates whether this build is a prerelease build (i.e. the build contains code changes that have not been published to NuGet.org).
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// Indicates whether this build is a public release build (i.e. the ref spec of the build ends with a "release" path.
    /// </summary>
    /// <remarks>
    /// A preview build may return both <see cref="IsPublicRelease"/> and <see cref="IsPrerelease"/> true.
    /// </remarks>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// The root namespace for this project.
    /// </summary>
    internal const string RootNamespace = "EVRARO.PluginLoader";
}
