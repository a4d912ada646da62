/*
 * Internal contract for checking a task info; Verify returns nothing.
 */
namespace AX.Welrator.GenericTaskHandling
{
    internal interface IGenericTaskInfoVerifier
    {
        void Verify(IGenericTaskInfo genericTaskInfo);
    }
}
