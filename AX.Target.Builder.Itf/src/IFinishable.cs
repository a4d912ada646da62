/*
 * Declares one Finish call, which IFunction and IModule both inherit.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public interface IFinishable
    {
        void Finish();
    }
}
