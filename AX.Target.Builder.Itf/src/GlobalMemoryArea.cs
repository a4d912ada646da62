/*
 * Names the three global memory areas: input, output and memory.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public enum GlobalMemoryArea
{
	Input,
	Output,
	Memory
}
