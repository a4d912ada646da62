using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    [PublicAPI]
    public enum ParameterDirection : ushort
    {
        /// <summary>
        /// Has the implicit value 0; Output follows with 1.
        /// </summary>
        Input,
        Output
    };
}
