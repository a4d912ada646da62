/*
 * A name with an optional value. Equality and hashing compare both parts ordinally, so a null
 * value differs from an empty one. Parse reads the "name=value" text form, and ToString writes it
 * back out, omitting "=" when there is no value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public readonly struct Attribute : IEquatable<Attribute>
{
	[NotNull]
	public string Name { get; }

	[CanBeNull]
	public string Value { get; }

	public Attribute([NotNull] string name)
		: this(name, null)
	{
	}

	public Attribute([NotNull] string name, [CanBeNull] string value)
	{
		Name = name ?? throw new ArgumentNullException(nameof(name));
		Value = value;
	}

	public void Deconstruct([NotNull] out string name, [CanBeNull] out string value)
	{
		name = Name;
		value = Value;
	}

	[ExcludeFromCodeCoverage]
	public override string ToString()
	{
		if (Value == null)
		{
			return Name;
		}
		return Name + "=" + Value;
	}

	/// <summary>
	/// Splits at the first '=' and trims both sides, so " key = a=b " gives name "key" and value
	/// "a=b". Text without '=' becomes a name-only attribute and is not trimmed.
	/// </summary>
	public static Attribute Parse([NotNull] string attribute)
	{
		if (attribute == null)
		{
			throw new ArgumentNullException(nameof(attribute));
		}
		int separatorIndex = attribute.IndexOf("=", StringComparison.Ordinal);
		if (separatorIndex < 0)
		{
			return new Attribute(attribute);
		}
		return new Attribute(attribute.Substring(0, separatorIndex).Trim(), attribute.Substring(separatorIndex + 1).Trim());
	}

	public bool Equals(Attribute other)
	{
		return string.Equals(Name, other.Name, StringComparison.Ordinal) && string.Equals(Value, other.Value, StringComparison.Ordinal);
	}

	public override bool Equals(object obj)
	{
		if (obj is Attribute other)
		{
			return Equals(other);
		}
		return false;
	}

	/// <summary>
	/// A null value hashes as 0. Multiplying the name hash by 397 before the XOR makes the name and
	/// value contribute unequally.
	/// </summary>
	public override int GetHashCode()
	{
		int valueHash = Value != null ? StringComparer.Ordinal.GetHashCode(Value) : 0;
		return (StringComparer.Ordinal.GetHashCode(Name) * 397) ^ valueHash;
	}
}
