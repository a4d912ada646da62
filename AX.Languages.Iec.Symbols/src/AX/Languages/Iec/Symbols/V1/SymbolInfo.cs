namespace AX.Languages.Iec.Symbols.V1
{
	public sealed partial class SymbolInfo
	{
		/// <summary>
		/// The symbol info version this library reads and writes: V1 (namespace V1), i.e. 1.0.0.
		/// </summary>
		public static SemanticVersion CurrentVersion => new SemanticVersion { Major = 1, Minor = 0, Patch = 0 };
	}
}
