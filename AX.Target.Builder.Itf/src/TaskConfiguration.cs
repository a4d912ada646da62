using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public class TaskConfiguration
{
	public string TypeName { get; }

	public IReadOnlyList<string> Pragmas { get; }

	public IReadOnlyList<TaskParameter> Parameters { get; }

	public TaskConfiguration([NotNull] string typeName, [ItemNotNull] [NotNull] IReadOnlyList<string> pragmas, [NotNull] IReadOnlyList<TaskParameter> configurationParameters)
	{
		TypeName = typeName ?? throw new ArgumentNullException(nameof(typeName));
		Pragmas = pragmas ?? throw new ArgumentNullException(nameof(pragmas));
		Parameters = configurationParameters ?? throw new ArgumentNullException(nameof(configurationParameters));
	}

	public override string ToString()
	{
		// Example output: "T(p1,p2)+(a := 1())".
		return TypeName + "(" + string.Join(",", Pragmas) + ")+(" + string.Join(",", Parameters) + ")";
	}
}
