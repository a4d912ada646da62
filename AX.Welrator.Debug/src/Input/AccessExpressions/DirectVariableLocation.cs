/*
 * Lists direct variable locations, with Undefined as the default value.
 */
namespace AX.Welrator.Debug.Input.AccessExpressions
{
    enum DirectVariableLocation
    {
        Undefined,
        Input,
        Output,
        Memory
    }
}
