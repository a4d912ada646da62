using JetBrains.Annotations;

namespace AX.Target.Builder.Itf
{
    /// <summary>
    /// A value a builder creates and hands back to the compiler; only the builder that made it reads it.
    /// </summary>
    [PublicAPI]
    public interface IValue
    {
    }

    /// <summary>
    /// The initial value of a variable, made by <see cref="ITypeSystem"/>.
    /// </summary>
    [PublicAPI]
    public interface IInitializer
    {
    }

    /// <summary>
    /// The jump target of a basic block.
    /// </summary>
    [PublicAPI]
    public interface ILabel
    {
    }
}
