/*
 * Marker attribute that can be placed on almost any kind of declaration. It carries no data and is
 * excluded from code coverage, so it serves only as a tag that tools can detect.
 */
namespace Microsoft.CodeAnalysis;

[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal sealed class EmbeddedAttribute : global::System.Attribute
{
}
