# nullable enable
#pragma warning disable 1591

using global::System;


/// <summary>Provides access to the version control revision used to produce this assembly.</summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
internal static class ThisAssembly
{
    /// <summary>The describe-relative version string from the version control system.</summary>
    internal const string AssemblyInformationalVersion = "3.0.6+44b68807a4";

    /// <summary>The straight build number from the version control system.</summary>
    internal const string AssemblyFileVersion = "3.0.6.46660";

    /// <summary>The fully qualified commit ID from the version control system.</summary>
    internal const string GitCommitId = "44b68807a4569959dc4ba4ce320114fd3553e637";

    /// <summary>The committer date/time in UTC for the last source known to the version control system to be in this version.</summary>
    internal static readonly global::System.DateTime GitCommitDate = new global::System.DateTime(637810348090000000L, global::System.DateTimeKind.Utc);

    /// <summary>The value of the MSBuild 'Configuration' property.</summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>The value of the MSBuild 'RootNamespace' property.</summary>
    internal const string RootNamespace = "AX.Library";

    /// <summary>The value of the MSBuild 'AssemblyName' property.</summary>
    internal const string AssemblyName = "AX.Library";

    /// <summary>The value of the MSBuild 'AssemblyTitle' property.</summary>
    internal const string AssemblyTitle = "AX.Library";

    /// <summary>The value of the MSBuild 'AssemblyVersion' property.</summary>
    internal const string AssemblyVersion = "3.0.0.0";

    /// <summary>The value of the MSBuild 'IsPublicRelease' property.</summary>
    internal const bool IsPublicRelease = true;

    /// <summary>The value of the MSBuild 'IsPrerelease' property.</summary>
    internal const bool IsPrerelease = false;
}
