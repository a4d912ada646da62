/*
 * Enumerates the kinds of debug-info entity a reference can target.
 */
namespace AX.Welrator.Debug.DebugInfoProtocol
{
    internal enum DebugInfoRefTypeclass
    {
        TypeRef,
        NamespaceRef,
        FileRef,
        VariableRef,
        FunctionRef,
        ModuleRef,
        CodeLocationRef
    }
}
