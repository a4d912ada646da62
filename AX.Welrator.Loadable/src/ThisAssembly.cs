#pragma warning disable
using System.Runtime.CompilerServices;

#pragma warning restore
namespace AX.Welrator.Loadable;

/// <summary>
/// The current Git information for the AX.Welrator.Loadable assembly.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The full version info of the NuGet package.
    /// </summary>
    internal const string AssemblyInformationalVersion = "0.14.104+c12cb5990e";
    /// <summary>
    /// The file version of the NuGet package.
    /// </summary>
    internal const string AssemblyFileVersion = "0.14.104.11457";
    /// <summary>
    /// The assembly version of the NuGet package.
    /// </summary>
    internal const string AssemblyVersion = "0.14.0.0";
    /// <summary>
    /// The Git commit ID used to produce this build.
    /// </summary>
    internal const string GitCommitId = "c12cb5990eaf7be0d1210ad7ba80a9717a32c5c9";
    /// <summary>
    /// The date of the Git commit used to produce this build.
    /// </summary>
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(637800567400000000L, System.DateTimeKind.Utc);
    /// <summary>
    /// Whether the version is considered a prerelease.
    /// </summary>
    internal const bool IsPrerelease = false;
    /// <summary>
    /// Whether the version is considered public (whether package builds are public/shipped).
    /// </summary>
    internal const bool IsPublicRelease = true;
    /// <summary>
    /// The configuration (e.g. Debug or Release).
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The default namespace used by projects in this repository.
    /// </summary>
    internal const string RootNamespace = "AX.Welrator.Loadable";
    /// <summary>
    /// The simple name of the NuGet package.
    /// </summary>
    internal const string AssemblyName = "AX.Welrator.Loadable";
    /// <summary>
    /// The friendly name of the NuGet package.
    /// </summary>
    internal const string AssemblyTitle = "AX.Welrator.Loadable";
}
