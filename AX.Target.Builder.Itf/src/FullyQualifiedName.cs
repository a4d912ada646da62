/*
 * A dotted name stored both as its full text and as qualifiers plus a local name. Equality,
 * hashing and ordinal ordering use only the stored full text. The split parts are derived once by
 * Parse and carried along. Any string converts to this type implicitly through Parse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public readonly struct FullyQualifiedName : IEquatable<FullyQualifiedName>, IComparable<FullyQualifiedName>
{
	public static readonly char Separator = '.';

	[NotNull]
	private string FullQualifiedNamePath { get; }

	private FullyQualifiedName([NotNull] string identifier, [NotNull] string localName, [NotNull] IReadOnlyCollection<string> qualifiers)
	{
		LocalName = localName;
		Qualifiers = qualifiers;
		FullQualifiedNamePath = identifier;
	}

	[NotNull]
	public IReadOnlyCollection<string> Qualifiers { get; }

	[NotNull]
	public string LocalName { get; }

	[NotNull]
	[ItemNotNull]
	public IEnumerable<string> Parts => Qualifiers.Append(LocalName);

	public override string ToString()
	{
		return FullQualifiedNamePath;
	}

	/// <summary>
	/// For example, "A.B.C" gives qualifiers ["A", "B"] and local name "C", while "C" gives no
	/// qualifiers. Empty segments, as in "A..B", are kept. An empty string also raises
	/// ArgumentNullException.
	/// </summary>
	public static FullyQualifiedName Parse([NotNull] string identifier)
	{
		if (string.IsNullOrEmpty(identifier))
		{
			throw new ArgumentNullException(nameof(identifier));
		}
		string[] parts = identifier.Split(Separator);
		string localName = parts.Last();
		IReadOnlyCollection<string> qualifiers = Array.Empty<string>();
		if (parts.Length > 1)
		{
			qualifiers = parts.Take(parts.Length - 1).ToArray();
		}
		return new FullyQualifiedName(identifier, localName, qualifiers);
	}

	public bool Equals(FullyQualifiedName other)
	{
		return string.Equals(FullQualifiedNamePath, other.FullQualifiedNamePath);
	}

	public override bool Equals(object obj)
	{
		if (obj is FullyQualifiedName other)
		{
			return Equals(other);
		}
		return false;
	}

	/// <summary>
	/// Runs two multiply-by-33-and-XOR hashes, one over even-indexed and one over odd-indexed
	/// characters. It stops at the end of the text or at a NUL character, then combines the two
	/// results.
	/// </summary>
	public override int GetHashCode()
	{
		int hash1 = 5137;
		int hash2 = hash1;
		for (int index = 0; index < FullQualifiedNamePath.Length && FullQualifiedNamePath[index] != 0; index += 2)
		{
			hash1 = ((hash1 << 5) + hash1) ^ FullQualifiedNamePath[index];
			if (index == FullQualifiedNamePath.Length - 1 || FullQualifiedNamePath[index + 1] == 0)
			{
				break;
			}
			hash2 = ((hash2 << 5) + hash2) ^ FullQualifiedNamePath[index + 1];
		}
		return hash1 + hash2 * 1566083941;
	}

	[ExcludeFromCodeCoverage]
	public static bool operator ==(FullyQualifiedName left, FullyQualifiedName right)
	{
		return left.Equals(right);
	}

	[ExcludeFromCodeCoverage]
	public static bool operator !=(FullyQualifiedName left, FullyQualifiedName right)
	{
		return !left.Equals(right);
	}

	public int CompareTo(FullyQualifiedName other)
	{
		return string.Compare(FullQualifiedNamePath, other.FullQualifiedNamePath, StringComparison.Ordinal);
	}

	/// <summary>
	/// Lets strings be passed wherever a name is expected; a null or empty string throws from
	/// Parse.
	/// </summary>
	public static implicit operator FullyQualifiedName(string identifier)
	{
		return Parse(identifier);
	}
}
