#pragma warning disable

using System;
using System.CodeDom.Compiler;
using System.Reflection;

[assembly: AssemblyMetadata("Serviceable", "True")]
[assembly: AssemblyMetadata("IsPublicRelease", "True")]

/// <summary>
/// Provides compile-time git metadata and other build information.
/// </summary>
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.231.31994")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>Gets the SemVer 2.0 version (e.g. `3.4.5-alpha.6+7.g8901234`).</summary>
    internal const string AssemblyInformationalVersion = "0.1.1630+8ee876c82c";

    /// <summary>Gets the SemVer 1.0 file version (e.g. `3.4.5.0`).</summary>
    internal const string AssemblyFileVersion = "0.1.1630.59534";

    /// <summary>Gets the major and minor version attribute (e.g. `3.4.0.0`).</summary>
    internal const string AssemblyVersion = "0.1.0.0";

    /// <summary>
    /// Gets the build configuration (e.g. `Release` or `Debug`).
    /// </summary>
    internal const string AssemblyConfiguration =
#if DEBUG
        "Debug"
#else
        "Release"
#endif
    ;

    /// <summary>
    /// Gets the name of the assembly.
    /// </summary>
    internal const string AssemblyName = "AX.Welrator.GenericTaskHandling";

    /// <summary>
    /// Gets the title of the assembly.
    /// </summary>
    internal const string AssemblyTitle = "AX.Welrator.GenericTaskHandling";

    /// <summary>
    /// Gets the root namespace of the project.
    /// </summary>
    internal const string RootNamespace = "AX.Welrator.GenericTaskHandling";

    /// <summary>Gets the SHA-1 1-40 char Git commit hash.</summary>
    internal const string GitCommitId = "8ee876c82c1ed83794aeb35fe39927d3cfd4802c";

    /// <summary>Gets the UTC date of the Git commit.</summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637671869380000000L, DateTimeKind.Utc);

    /// <summary>Gets a value indicating whether the source code used to build this binary had no pending changes.</summary>
    internal const bool IsPublicRelease = true;

    /// <summary>Gets a value indicating whether the build was a prerelease.</summary>
    internal const bool IsPrerelease = false;
}
