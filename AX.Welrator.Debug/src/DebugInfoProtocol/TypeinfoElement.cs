/*
 * Factory that picks the wrapper class for a decoded type record by its runtime type and returns
 * the new wrapper together with the record's Id.
 */
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.Debug.DebugInfoProtocol
{
    static class TypeinfoElement
    {
        /// <summary>
        /// Seven record types are recognised; any other object throws DebugInfoProtocolException
        /// naming its runtime type.
        /// </summary>
        public static (Ref? TypeRef, IDebugInfoElement Element) CreateTypeInfo(object obj, DebugElementMapping mapping) => obj switch
        {
            DIBasicType basicType => (basicType.Id, new BasicTypeinfoElement(basicType, mapping)),
            DIArrayType arrayType => (arrayType.Id, new ArrayTypeinfoElement(arrayType, mapping)),
            DIStringType stringType => (stringType.Id, new StringTypeinfoElement(stringType, mapping)),
            DICompositeType composite => (composite.Id, new CompositeTypeinfoElement(composite, mapping)),
            DIRefType @ref => (@ref.Id, new RefTypeinfoElement(@ref, mapping)),
            DIAliasType alias => (alias.Id, new AliasTypeinfoElement(alias, mapping)),
            DIEnumType enumType => (enumType.Id, new EnumTypeinfoElement(enumType, mapping)),
            _ => throw new DebugInfoProtocolException($"Typeclass {obj.GetType()} not supported"),
        };
    }
}
