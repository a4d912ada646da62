/*
 * Forms a composite type's full name by joining Scope and Name with no separator; this string is
 * the key for types in the generator's mapping dictionary.
 */
#nullable enable

using AX.Welrator.DebugInfo.Access;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    internal static class TypeInfoExtension
    {
        public static string FullName(this DICompositeType compositeType)
        {
            return compositeType.Scope + compositeType.Name;
        }
    }
}
