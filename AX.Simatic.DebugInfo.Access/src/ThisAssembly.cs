using System;

/// <summary>
/// Provides information about the build and version of the assembly.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
static class ThisAssembly
{
  /// <summary>
  /// The version string embedded into the assembly manifest.
  /// </summary>
  internal const string AssemblyVersion = "0.4.0.0";

  /// <summary>
  /// The file version embedded into the assembly manifest.
  /// </summary>
  internal const string AssemblyFileVersion = "0.4.40.58875";
  /// <summary>
  /// The configuration of this assembly.
  /// </summary>
  internal const string AssemblyConfiguration = "Release";

  /// <summary>
  /// The informational version embedded into the assembly manifest.
  /// </summary>
  internal const string AssemblyInformationalVersion = "0.4.40+fbe560f877";

  /// <summary>
  /// The Git source control commit ID for the sources used to build this assembly.
  /// </summary>
  internal const string GitCommitId = "fbe560f8771880c85a74a46cf18ea2be9e4a5025";

  /// <summary>
  /// The Git source control commit date (UTC) for the sources used to build this assembly.
  /// </summary>
  internal static readonly DateTime GitCommitDate = new DateTime(637792171850000000L, DateTimeKind.Utc);

  /// <summary>
  /// A boolean value indicating whether this is a publicly released build.
  /// </summary>
  internal const bool IsPublicRelease = true;

  /// <summary>
  /// A boolean value indicating whether this is a pre-release build.
  /// </summary>
  internal const bool IsPrerelease = false;

  /// <summary>
  /// The name of the assembly.
  /// </summary>
  internal const string AssemblyName = "AX.Simatic.DebugInfo.Access";

  /// <summary>
  /// The title of the assembly.
  /// </summary>
  internal const string AssemblyTitle = "AX.Simatic.DebugInfo.Access";

  /// <summary>
  /// The original root namespace used in the project where this type was defined.
  /// </summary>
  internal const string RootNamespace = "AX.Simatic.DebugInfo.Access";
}
