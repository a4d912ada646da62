namespace AX.Welrator.GenericTaskHandling
{
    public interface IGenericTaskInfo
    {
        string Name { get; }
        string[] Pragmas { get; }
        (string attribute, string[] pragmas)[] Parameters { get; }
    }
}
