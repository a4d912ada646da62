/*
 * A basic block abstraction whose only member is its non-null label.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public interface IBasicBlock
{
	[NotNull]
	ILabel Label { get; }
}
