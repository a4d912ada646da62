using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The Git commit ID: 7807b892acc006715c986445f5c43a3a169791be
    /// </summary>
    internal const string GitCommitId = "7807b892acc006715c986445f5c43a3a169791be";
    /// <summary>
    /// The date of the HEAD Git commit. Format: yyyy-MM-dd HH:mm:ss +|-zzzz
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637829468470000000, DateTimeKind.Utc);
    /// <summary>
    /// The assembly version.
    /// </summary>
    internal const string AssemblyVersion = "2.4.0.0";
    /// <summary>
    /// The full version of the file, including SemVer 2 prerelease and build metadata.
    /// </summary>
    internal const string AssemblyInformationalVersion = "2.4.4+7807b892ac";
    internal const string AssemblyFileVersion = "2.4.4.1912";
    internal const bool IsPublicRelease = true;
    internal const bool IsPrerelease = false;
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The name of the assembly.
    /// </summary>
    internal const string AssemblyName = "EVRARO.ST.Compiler.BackendPlugin.Itf";
    /// <summary>
    /// The title of the assembly.
    /// </summary>
    internal const string AssemblyTitle = "EVRARO.ST.Compiler.BackendPlugin.Itf";
    /// <summary>
    /// The root namespace of the project.
    /// </summary>
    internal const string RootNamespace = "EVRARO.ST.Compiler.BackendPlugin.Itf";
}
