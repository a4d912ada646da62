/*
 * A source span passed to debug-info builder calls. It holds a file name, start and end line and
 * column, and a checksum that defaults to an empty array rather than null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo;

[PublicAPI]
public class DebugLocation
{
	[NotNull]
	public string SourceName { get; }

	[NotNull]
	public byte[] SourceChecksum { get; }

	public int StartLine { get; }

	public int StartColumn { get; }

	public int EndLine { get; }

	public int EndColumn { get; }

	public DebugLocation([NotNull] string sourceName, int startLine, int startColumn, int endLine, int endColumn, byte[] checksum = null)
	{
		SourceName = sourceName ?? throw new ArgumentNullException(nameof(sourceName));
		StartLine = startLine;
		StartColumn = startColumn;
		EndLine = endLine;
		EndColumn = endColumn;
		SourceChecksum = checksum ?? Array.Empty<byte>();
	}

	[ExcludeFromCodeCoverage]
	public override string ToString()
	{
		// Shows only the start position, for example "(3, 7)".
		return $"({StartLine}, {StartColumn})";
	}

	/// <summary>
	/// A shared placeholder with path "/none" and every position zero, usable where no source
	/// position exists.
	/// </summary>
	[NotNull]
	public static DebugLocation None { get; } = new DebugLocation("/none", 0, 0, 0, 0);
}
