using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

[GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
	/// <summary>
	/// The Major.Minor.Build portion of the version of the assembly built from this source code.
	/// </summary>
	internal const string AssemblyVersion = "0.2.0.0";

	/// <summary>
	/// The complete version of the assembly built from this source code, including pre-release tags.
	/// </summary>
	internal const string AssemblyInformationalVersion = "0.2.777+b34c162289";

	/// <summary>
	/// The file version used on the assembly.
	/// </summary>
	internal const string AssemblyFileVersion = "0.2.777.19635";

	/// <summary>
	/// The time this assembly's git metadata was determined.
	/// </summary>
	internal static readonly System.DateTime GitCommitDate = new System.DateTime(637823881500000000, System.DateTimeKind.Utc);

	/// <summary>
	/// The git commit ID of the source code used to build this assembly.
	/// </summary>
	internal const string GitCommitId = "b34c1622898650f9f0456d766e7e4351265a15cb";

	/// <summary>
	/// The name of the assembly.
	/// </summary>
	internal const string AssemblyName = "AX.MC7plus.BinaryExchange";

	/// <summary>
	/// The title of the assembly.
	/// </summary>
	internal const string AssemblyTitle = "AX.MC7plus.BinaryExchange";

	/// <summary>
	/// The configuration of the assembly (Debug/Release).
	/// </summary>
	internal const string AssemblyConfiguration = "Release";

	/// <summary>
	/// The root namespace of the assembly.
	/// </summary>
	internal const string RootNamespace = "AX.MC7plus.BinaryExchange";

	/// <summary>
	/// Whether this build is a public release.
	/// </summary>
	internal const bool IsPublicRelease = true;

	/// <summary>
	/// Whether this build is for a pre-release version.
	/// </summary>
	internal const bool IsPrerelease = false;
}
