/*
 * Adapts the compiler's IOutput to IStreamFactory so the builder can open named output streams on
 * demand, passing false for both flags on every stream.
 */
using AX.IoAbstraction.File;
using JetBrains.Annotations;
using System.IO;

namespace AX.Target.LLVM.CLI.BackendPlugin
{
    internal class OutputStreamFactory : IStreamFactory
	{
		private IOutput Output { get; }
		public OutputStreamFactory([NotNull] IOutput output)
		{
			Output = output ?? throw new System.ArgumentNullException(nameof(output));
		}

		public Stream Create(string name)
		{
			return Output.CreateOrOpenStream(name, false, false);
		}
	}
}
