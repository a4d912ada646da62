using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// A class that has constants for the environment.
/// </summary>
[ExcludeFromCodeCoverage]
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
internal static class ThisAssembly {
  /// <summary>
  /// The file version of the build.
  /// </summary>
  internal const string AssemblyFileVersion = "0.11.1.15474";

  /// <summary>
  /// The full version.
  /// </summary>
  internal const string AssemblyInformationalVersion = "0.11.1+723c28961e";

  /// <summary>
  /// The assembly version of the build.
  /// </summary>
  internal const string AssemblyVersion = "0.11.0.0";

  /// <summary>
  /// Defines whether the build is a public release.
  /// </summary>
  internal const bool IsPublicRelease = true;

  /// <summary>
  /// Defines whether the assembly is a pre-released version.
  /// </summary>
  internal const bool IsPrerelease = false;

  /// <summary>
  /// Defines the commit ID from git.
  /// </summary>
  internal const string GitCommitId = "723c28961e68c2ed44df9abf1b092733e7990bc1";

  /// <summary>
  /// Defines the commit date from git.
  /// </summary>
  internal static readonly System.DateTime GitCommitDate = new System.DateTime(637830159930000000, System.DateTimeKind.Utc);

  /// <summary>
  /// The configuration (e.g. Debug or Release).
  /// </summary>
  internal const string AssemblyConfiguration = "Release";

  /// <summary>
  /// The title.
  /// </summary>
  internal const string AssemblyTitle = "MappingTreeOMS";

  /// <summary>
  /// The name.
  /// </summary>
  internal const string AssemblyName = "EVRARO.Welrator.Loader.MappingTreeOMS";

  /// <summary>
  /// The root namespace.
  /// </summary>
  internal const string RootNamespace = "EVRARO.Welrator.Loader.MappingTreeOMS";
}
