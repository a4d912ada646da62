using System.Diagnostics.CodeAnalysis;


/// <summary>
/// Provides high-level information about this assembly. Intended to be used as a replacement for the constants normally
/// generated into AssemblyInfo.cs, but with compile-time constants.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
internal static partial class ThisAssembly
{
	/// <summary>
	/// The current code version (as expressed in source control).
	/// </summary>
	internal const string AssemblyVersion = "2.4.0.0";
	/// <summary>
	/// The current code file version (as expressed in source control).
	/// </summary>
	internal const string AssemblyFileVersion = "2.4.4.1912";
	/// <summary>
	/// The current informational version (as expressed in source control).
	/// </summary>
	internal const string AssemblyInformationalVersion = "2.4.4+7807b892ac";
	/// <summary>
	/// The title of this assembly.
	/// </summary>
	internal const string AssemblyTitle = "AX.Target.MC7plus.CLI.BackendPlugin";

	/// <summary>
	/// The default namespace of this project.
	/// </summary>
	internal const string RootNamespace = "AX.Target.MC7plus.CLI.BackendPlugin";

	/// <summary>
	/// The name of this assembly.
	/// </summary>
	internal const string AssemblyName = "AX.Target.MC7plus.CLI.BackendPlugin";

	/// <summary>
	/// Whether this build is eligible for official support by the project maintainers.
	/// </summary>
	internal const bool IsPublicRelease = true;

	/// <summary>
	/// Whether this build is a prerelease build.
	/// </summary>
	internal const bool IsPrerelease = false;

	/// <summary>
	/// The commit ID for the sources used to build this assembly.
	/// </summary>
	internal const string GitCommitId = "7807b892acc006715c986445f5c43a3a169791be";

	/// <summary>
	/// The commit date/time for the sources used to build this assembly.
	/// </summary>
	internal static readonly System.DateTime GitCommitDate = new System.DateTime(637829468470000000, System.DateTimeKind.Utc);

	/// <summary>
	/// The build configuration (Debug or Release).
	/// </summary>
	internal const string AssemblyConfiguration =
#if DEBUG
		"Debug";
#else
		"Release";
#endif
}
