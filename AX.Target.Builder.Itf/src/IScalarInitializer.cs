/*
 * An initializer whose value can be set later from a raw byte list.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public interface IScalarInitializer : IInitializer
    {
        void SetValue(IReadOnlyList<byte> bytes);
    }
}
