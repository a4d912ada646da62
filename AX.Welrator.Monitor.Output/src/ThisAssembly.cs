using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
	internal const string AssemblyVersion = "0.16.0.0";
	internal const string AssemblyFileVersion = "0.16.1.23980";
	internal const string AssemblyInformationalVersion = "0.16.1+ac5d9b4e08";

	internal const string AssemblyName = "AX.Welrator.Monitor.Output";
	internal const string AssemblyTitle = "AX.Welrator.Monitor.Output";
	internal const string RootNamespace = "AX.Welrator.Monitor.Output";
	internal static readonly System.DateTime GitCommitDate = new System.DateTime(637830308640000000, System.DateTimeKind.Utc);
	internal const string GitCommitId = "ac5d9b4e08e9e3745b734a9aa4b793cb5f6265f6";
	internal const string AssemblyConfiguration = "Release";
	internal const bool IsPrerelease = false;
	internal const bool IsPublicRelease = true;
}
