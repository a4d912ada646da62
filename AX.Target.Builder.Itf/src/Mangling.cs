/*
 * Encodes a function name and its parameter signature into one string and decodes that string
 * back. MangleFunction appends "$" and then one "dir@pass@type@name" group per parameter,
 * separated by "?". DeMangleFunction parses that form with a regex and resolves each type name
 * through the supplied type system.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

public static class Mangling
{
	[NotNull]
	public static string MangleFunction(in FullyQualifiedName fqnFunction, [CanBeNull] [ItemNotNull] IReadOnlyCollection<Parameter> parameters)
	{
		StringBuilder builder = new StringBuilder();
		builder.Append(fqnFunction);
		if (parameters != null && parameters.Count > 0)
		{
			builder.Append("$");
			bool first = true;
			foreach (Parameter parameter in parameters)
			{
				if (!first)
				{
					builder.Append("?");
				}
				first = false;
				// For example, Foo.Bar with input by-value x of type INT and output by-reference y
				// of type REAL becomes "Foo.Bar$I@V@INT@x?O@R@REAL@y". With no parameters the name
				// is unchanged.
				builder.Append(parameter.Direction == ParameterDirection.Input ? "I" : "O")
					.Append("@")
					.Append(parameter.Passing == ParameterPassing.ByValue ? "V" : "R")
					.Append("@")
					.Append(parameter.Type.Name)
					.Append("@")
					.Append(parameter.Name);
			}
		}
		return builder.ToString();
	}

	internal static (FullyQualifiedName, IReadOnlyCollection<Parameter>) DeMangleFunction([NotNull] string mangledName, [NotNull] ITypeSystem typeSystem)
	{
		// The lazy fqn group stops at the first '$'. Each repetition captures all four groups
		// together, so the i-th capture in each list belongs to the same parameter.
		Regex pattern = new Regex("(?<fqn>.+?)(?:\\$(?:(?<dir>[I|O])@(?<pass>[V|R])@(?<type>.+?)@(?<name>[^\\?]+)\\??)*|\\z)", RegexOptions.Compiled | RegexOptions.Singleline);
		if (mangledName == null)
		{
			throw new ArgumentNullException(nameof(mangledName));
		}
		if (typeSystem == null)
		{
			throw new ArgumentNullException(nameof(typeSystem));
		}
		Match match = pattern.Match(mangledName);
		// Only an empty name fails here, since the fqn group can otherwise grow to the whole
		// string and end at \z.
		if (!match.Success)
		{
			throw new BuilderException("Invalid mangled name " + mangledName + ".");
		}
		FullyQualifiedName fqn = match.Groups["fqn"].Value;
		CaptureCollection directions = match.Groups["dir"].Captures;
		CaptureCollection passings = match.Groups["pass"].Captures;
		CaptureCollection types = match.Groups["type"].Captures;
		CaptureCollection names = match.Groups["name"].Captures;
		List<Parameter> parameters = new List<Parameter>();
		for (int i = 0; i < names.Count; i++)
		{
			FullyQualifiedName typeName = types[i].Value;
			IType type = typeSystem.GetType(in typeName);
			if (type == null)
			{
				throw new BuilderException("Type " + types[i].Value + " not found in type system.");
			}
			parameters.Add(new Parameter(
				type,
				names[i].Value,
				directions[i].Value == "I" ? ParameterDirection.Input : ParameterDirection.Output,
				passings[i].Value == "V" ? ParameterPassing.ByValue : ParameterPassing.ByReference));
		}
		return (fqn, parameters);
	}
}
