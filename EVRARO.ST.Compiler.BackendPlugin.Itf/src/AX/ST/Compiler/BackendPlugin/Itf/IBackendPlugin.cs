/*
 * A backend plugin implements this to hook into the compiler through its context.
 */
using JetBrains.Annotations;

namespace AX.ST.Compiler.BackendPlugin.Itf {

    [PublicAPI]
    public interface IBackendPlugin {

        void Initialize([NotNull] IStCompilerPluginContext context);

    }

}
