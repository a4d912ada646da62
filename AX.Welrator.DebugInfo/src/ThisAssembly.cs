using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Populates version information in assembly metadata to enable identifying built assemblies.
/// </summary>
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1649:File name should match first type name", Justification = "Generated.")]
internal static class ThisAssembly
{
    /// <summary>
    /// The identifier of the version control commit from which this assembly was built.
    /// </summary>
    internal const string GitCommitId = "fbe560f8771880c85a74a46cf18ea2be9e4a5025";

    /// <summary>
    /// The date and time of the commit with <see cref="GitCommitId" />.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637792171850000000, DateTimeKind.Utc);

#pragma warning disable SA1310

    /// <summary>
    /// The dotted form of the SemVer version.
    /// Useful only for .NET Framework binding redirects.
    /// </summary>
    internal const string AssemblyVersion = "0.4.0.0";

    /// <summary>
    /// The SemVer2.0 conformant version, suitable for NuGet packages.
    /// </summary>
    internal const string AssemblyInformationalVersion = "0.4.40+fbe560f877";

    /// <summary>
    /// The four-integer form of the SemVer 1.0 version.
    /// </summary>
    internal const string AssemblyFileVersion = "0.4.40.58875";

    /// <summary>
    /// A value indicating whether the current commit is the commit with the Git 'release' tag.
    /// </summary>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// A value indicating whether the build was produced from a commit that is not the commit with the 'release' tag.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// The configuration of the build: Debug or Release.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// Gets the assembly title.
    /// </summary>
    internal const string AssemblyTitle = "AX.Welrator.DebugInfo";

    /// <summary>
    /// Gets the root namespace.
    /// </summary>
    internal const string RootNamespace = "AX.Welrator.DebugInfo";

    /// <summary>
    /// Gets the assembly name.
    /// </summary>
    internal const string AssemblyName = "AX.Welrator.DebugInfo";
}
