[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly {
  internal const string AssemblyVersion = "0.16.0.0";
  internal const string AssemblyFileVersion = "0.16.1.23980";
  internal const string AssemblyInformationalVersion = "0.16.1+ac5d9b4e08";
  internal const string AssemblyName = "AX.Simatic.Monitor";
  internal const string GitCommitId = "ac5d9b4e08e9e3745b734a9aa4b793cb5f6265f6";
  internal const string AssemblyConfiguration = "Release";
  internal const bool IsPublicRelease = true;
  internal const bool IsPrerelease = false;
  internal const string AssemblyTitle = AssemblyName;
  internal const string RootNamespace = "AX.Simatic.Monitor";
  internal static readonly System.DateTime GitCommitDate = new System.DateTime(637830308640000000L, System.DateTimeKind.Utc);
}
