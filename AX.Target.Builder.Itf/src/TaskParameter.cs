using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public class TaskParameter
{
	public string Name { get; }

	public string Value { get; }

	public IReadOnlyList<string> Pragmas { get; }

	public TaskParameter([NotNull] string name, [NotNull] string value, [NotNull] IReadOnlyList<string> pragmas)
	{
		Name = name ?? throw new ArgumentNullException(nameof(name));
		Value = value ?? throw new ArgumentNullException(nameof(value));
		Pragmas = pragmas ?? throw new ArgumentNullException(nameof(pragmas));
	}

	public override string ToString()
	{
		return Name + " := " + Value + "(" + string.Join(",", Pragmas) + ")";
	}
}
