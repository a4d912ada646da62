[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "3.0.6.46660";
    internal const string AssemblyInformationalVersion = "3.0.6+44b68807a4";
    internal const string AssemblyName = "EVRARO.Integrity";
    internal const string AssemblyTitle = "EVRARO.Integrity";
    internal const string AssemblyVersion = "3.0.0.0";
    internal const string GitCommitId = "44b68807a4569959dc4ba4ce320114fd3553e637";
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(637810348090000000, System.DateTimeKind.Utc);
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = true;
    internal const string RootNamespace = "EVRARO.Integrity";
}
