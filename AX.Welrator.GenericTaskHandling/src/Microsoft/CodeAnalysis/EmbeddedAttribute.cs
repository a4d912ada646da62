/*
 * Internal marker attribute in Microsoft.CodeAnalysis; it declares no members.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
