using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
[assembly:AssemblyVersion("2.4.0.0")]
[assembly:AssemblyFileVersion("2.4.4.1912")]
[assembly:AssemblyInformationalVersion("2.4.4+7807b892ac.Branch.release/v2.4.Sha.7807b892acc006715c986445f5c43a3a169791be")]
[assembly:AssemblyTitle("AX.Target.LLVM.CLI.BackendPlugin")]

[SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1652:EnableXmlDocumentationOutput", Justification = "Internal implementation.")]
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly {
  /// <summary>
  /// The value of the MSBuild "Configuration" property.
  /// </summary>
  internal const string AssemblyConfiguration = @"Release";
  /// <summary>
  /// The value of the MSBuild "RootNamespace" property.
  /// </summary>
  internal const string RootNamespace = @"AX.Target.LLVM.CLI.BackendPlugin";
  /// <summary>
  /// The value of the MSBuild "AssemblyName" property.
  /// </summary>
  internal const string AssemblyName = @"AX.Target.LLVM.CLI.BackendPlugin";
  /// <summary>
  /// The assembly title.
  /// </summary>
  internal const string AssemblyTitle = @"AX.Target.LLVM.CLI.BackendPlugin";

  /// <summary>
  /// The value of the MSBuild "AssemblyVersion" property.
  /// </summary>
  internal const string AssemblyVersion = @"2.4.0.0";
  /// <summary>
  /// The value of the MSBuild "AssemblyFileVersion" property.
  /// </summary>
  internal const string AssemblyFileVersion = @"2.4.4.1912";
  /// <summary>
  /// The value of the MSBuild "AssemblyInformationalVersion" property.
  /// </summary>
  internal const string AssemblyInformationalVersion = @"2.4.4+7807b892ac";

  /// <summary>
  /// The value of the MSBuild "GitCommitId" property.
  /// </summary>
  internal const string GitCommitId = @"7807b892acc006715c986445f5c43a3a169791be";
  /// <summary>
  /// The value of the MSBuild "GitCommitDateTicks" property.
  /// </summary>
  internal static readonly System.DateTime GitCommitDate = new System.DateTime(637829468470000000L, System.DateTimeKind.Utc);

  /// <summary>
  /// The value of the MSBuild "IsPrerelease" property.
  /// </summary>
  internal const bool IsPrerelease = false;
  /// <summary>
  /// The value of the MSBuild "IsPublicRelease" property.
  /// </summary>
  internal const bool IsPublicRelease = true;
}
