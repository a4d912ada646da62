/*
 * Pairs a parameter name with the value bound to it and rejects null for either one. ToString
 * renders the pair as "name = value".
 */
using System;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public readonly struct Argument
{
	public Argument([NotNull] string parameterName, [NotNull] IValue value)
	{
		ParameterName = parameterName ?? throw new ArgumentNullException(nameof(parameterName));
		Value = value ?? throw new ArgumentNullException(nameof(value));
	}

	[NotNull]
	public string ParameterName { get; }

	[NotNull]
	public IValue Value { get; }

	public override string ToString()
	{
		return $"{ParameterName} = {Value}";
	}
}
