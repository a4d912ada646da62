/*
 * Task info whose Parameters also pair each attribute with a value.
 */
namespace AX.Welrator.GenericTaskHandling
{
    public interface IBoundGenericTaskInfo : IGenericTaskInfo
    {
        (string attribute, string value, string[] pragmas)[] Parameters { get; }
    }
}
