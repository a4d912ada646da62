/*
 * Builds and publishes the protobuf file descriptor for the type-system messages of the symbol
 * model. These are a Type message with eight declaration properties, from StructType to
 * FunctionBlockType, and a oneof named Kind; a TypeInfo message with SymbolicTypeRef,
 * AnonymousArray, AnonymousRef and StringRef and its own Kind oneof; and seventeen further
 * messages for declarations, array dimensions, fields, values, function signatures and variables.
 * The static constructor decodes the embedded descriptor and resolves it against the base and
 * initializer descriptors it imports. It then binds each of the nineteen messages to its CLR
 * class, parser and property names. Descriptor serves that single instance to reflection users,
 * including IecSymbolsReflection, which lists it as a dependency.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Languages.Iec.Symbols.V1 {

  /// <summary>Holder for reflection information generated from Iec.Symbols.Types.proto</summary>
  public static partial class IecSymbolsTypesReflection {

    #region Descriptor
    /// <summary>
    /// Holds the descriptor built in the static constructor. The field is private and assigned
    /// nowhere else, so after type initialization it stays the same object for the life of the
    /// process. IecSymbolsReflection passes this value as one of its dependencies, so it has to be
    /// complete before that class finishes its own initialization. The CLR guarantees this by
    /// running this class's static constructor on the first access to Descriptor, which happens
    /// inside the other constructor before it calls FromGeneratedCode.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Public entry point for reflection over these messages. Its MessageTypes appear in the order
    /// of the GeneratedClrTypeInfo list below, Type first and Variable last, because
    /// FromGeneratedCode pairs them by index. Code that walks the descriptor can therefore rely on
    /// that order. If a message is added or moved, the binding list has to move with it, or a
    /// message would be bound to the wrong class.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Needs no null check of its own: the static constructor has already run before this body
      // executes. If that constructor failed, this read and every later access to the class throw
      // TypeInitializationException rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first access to any static member, and the CLR serializes it across
    /// threads. Two threads reading Descriptor at the same moment therefore both receive the one
    /// instance. Any exception from decoding or linking escapes here and leaves the class unusable
    /// for the rest of the process. For that reason the embedded bytes, the dependency array and
    /// the binding list must be edited together and kept consistent with one another.
    /// </summary>
    static IecSymbolsTypesReflection() {
      // FromGeneratedCode takes three inputs that must agree by position. The base64 bytes decode
      // to a serialized FileDescriptorProto. The dependency array must list, in the same order,
      // the files that proto imports, and reading IecSymbolsBaseReflection.Descriptor and
      // IecSymbolsInitializerReflection.Descriptor here runs their static constructors first. In
      // the GeneratedClrTypeInfo tree, the outer nulls mean no file-level enums or extensions, and
      // the nineteen entries bind message i to CLR type i. Within an entry, property names map to
      // fields in declaration order, so ArrayDimension's third field becomes Star. Only Type and
      // TypeInfo pass a oneof name, Kind, and every entry passes null for nested enums, extensions
      // and nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              string.Concat(
                "ChdJZWMuU3ltYm9scy5UeXBlcy5wcm90bxIKSWVjU3ltYm9scxoWSWVjLlN5",
                "bWJvbHMuQmFzZS5wcm90bxodSWVjLlN5bWJvbHMuSW5pdGlhbGl6ZXIucHJv",
                "dG8i7AMKBFR5cGUSNwoKU3RydWN0VHlwZRgBIAEoCzIhLkllY1N5bWJvbHMu",
                "U3RydWN0VHlwZURlY2xhcmF0aW9uSAASNQoJQXJyYXlUeXBlGAIgASgLMiAu",
                "SWVjU3ltYm9scy5BcnJheVR5cGVEZWNsYXJhdGlvbkgAEj8KDk5hbWVkVmFs",
                "dWVUeXBlGAMgASgLMiUuSWVjU3ltYm9scy5OYW1lZFZhbHVlVHlwZURlY2xh",
                "cmF0aW9uSAASPQoNUmVmZXJlbmNlVHlwZRgEIAEoCzIkLkllY1N5bWJvbHMu",
                "UmVmZXJlbmNlVHlwZURlY2xhcmF0aW9uSAASNQoJQ2xhc3NUeXBlGAUgASgL",
                "MiAuSWVjU3ltYm9scy5DbGFzc1R5cGVEZWNsYXJhdGlvbkgAEj0KDUludGVy",
                "ZmFjZVR5cGUYBiABKAsyJC5JZWNTeW1ib2xzLkludGVyZmFjZVR5cGVEZWNs",
                "YXJhdGlvbkgAEjMKCEVudW1UeXBlGAcgASgLMh8uSWVjU3ltYm9scy5FbnVt",
                "VHlwZURlY2xhcmF0aW9uSAASQQoRRnVuY3Rpb25CbG9ja1R5cGUYCCABKAsy",
                "JC5JZWNTeW1ib2xzLkZ1bmN0aW9uQmxvY2tEZWNsYXJhdGlvbkgAQgYKBEtp",
                "bmQibgoVU3RydWN0VHlwZURlY2xhcmF0aW9uEjIKDkJhc2VBdHRyaWJ1dGVz",
                "GAEgASgLMhouSWVjU3ltYm9scy5CYXNlQXR0cmlidXRlcxIhCgZGaWVsZHMY",
                "AiADKAsyES5JZWNTeW1ib2xzLkZpZWxkItMBChRBcnJheVR5cGVEZWNsYXJh",
                "dGlvbhIyCg5CYXNlQXR0cmlidXRlcxgBIAEoCzIaLkllY1N5bWJvbHMuQmFz",
                "ZUF0dHJpYnV0ZXMSLgoKRGltZW5zaW9ucxgCIAMoCzIaLkllY1N5bWJvbHMu",
                "QXJyYXlEaW1lbnNpb24SKQoLRWxlbWVudFR5cGUYAyABKAsyFC5JZWNTeW1i",
                "b2xzLlR5cGVJbmZvEiwKC0luaXRpYWxpemVyGAQgASgLMhcuSWVjU3ltYm9s",
                "cy5Jbml0aWFsaXplciJGCg5BcnJheURpbWVuc2lvbhISCgpMb3dlckJvdW5k",
                "GAEgASgDEhIKClVwcGVyQm91bmQYAiABKAMSDAoEU3RhchgDIAEoCCKCAgoI",
                "VHlwZUluZm8SMgoPU3ltYm9saWNUeXBlUmVmGAEgASgLMhcuSWVjU3ltYm9s",
                "cy5TeW1ib2xpY1JlZkgAEj8KDkFub255bW91c0FycmF5GAIgASgLMiUuSWVj",
                "U3ltYm9scy5Bbm9ueW1vdXNBcnJheURlY2xhcmF0aW9uSAASQQoMQW5vbnlt",
                "b3VzUmVmGAMgASgLMikuSWVjU3ltYm9scy5Bbm9ueW1vdXNSZWZlcmVuY2VE",
                "ZWNsYXJhdGlvbkgAEjYKCVN0cmluZ1JlZhgEIAEoCzIhLkllY1N5bWJvbHMu",
                "U3RyaW5nVHlwZURlY2xhcmF0aW9uSABCBgoES2luZCLYAQoZQW5vbnltb3Vz",
                "QXJyYXlEZWNsYXJhdGlvbhIyCg5CYXNlQXR0cmlidXRlcxgBIAEoCzIaLkll",
                "Y1N5bWJvbHMuQmFzZUF0dHJpYnV0ZXMSLgoKRGltZW5zaW9ucxgCIAMoCzIa",
                "LkllY1N5bWJvbHMuQXJyYXlEaW1lbnNpb24SKQoLRWxlbWVudFR5cGUYAyAB",
                "KAsyFC5JZWNTeW1ib2xzLlR5cGVJbmZvEiwKC0luaXRpYWxpemVyGAQgASgL",
                "MhcuSWVjU3ltYm9scy5Jbml0aWFsaXplciKvAQodQW5vbnltb3VzUmVmZXJl",
                "bmNlRGVjbGFyYXRpb24SMgoOQmFzZUF0dHJpYnV0ZXMYASABKAsyGi5JZWNT",
                "eW1ib2xzLkJhc2VBdHRyaWJ1dGVzEiwKDlJlZmVyZW5jZWRUeXBlGAIgASgL",
                "MhQuSWVjU3ltYm9scy5UeXBlSW5mbxIsCgtJbml0aWFsaXplchgDIAEoCzIX",
                "LkllY1N5bWJvbHMuSW5pdGlhbGl6ZXIiiAEKFVN0cmluZ1R5cGVEZWNsYXJh",
                "dGlvbhIyCg5CYXNlQXR0cmlidXRlcxgBIAEoCzIaLkllY1N5bWJvbHMuQmFz",
                "ZUF0dHJpYnV0ZXMSKQoIQ2hhclR5cGUYAiABKAsyFy5JZWNTeW1ib2xzLlN5",
                "bWJvbGljUmVmEhAKCENhcGFjaXR5GAMgASgFItkBChlOYW1lZFZhbHVlVHlw",
                "ZURlY2xhcmF0aW9uEjIKDkJhc2VBdHRyaWJ1dGVzGAEgASgLMhouSWVjU3lt",
                "Ym9scy5CYXNlQXR0cmlidXRlcxInCglWYWx1ZVR5cGUYAiABKAsyFC5JZWNT",
                "eW1ib2xzLlR5cGVJbmZvEjEKBlZhbHVlcxgDIAMoCzIhLkllY1N5bWJvbHMu",
                "TmFtZWRWYWx1ZURlY2xhcmF0aW9uEiwKC0luaXRpYWxpemVyGAQgASgLMhcu",
                "SWVjU3ltYm9scy5Jbml0aWFsaXplciJ4ChVOYW1lZFZhbHVlRGVjbGFyYXRp",
                "b24SDAoETmFtZRgBIAEoCRIsCgtJbml0aWFsaXplchgCIAEoCzIXLkllY1N5",
                "bWJvbHMuSW5pdGlhbGl6ZXISIwoHUHJhZ21hcxgDIAMoCzISLkllY1N5bWJv",
                "bHMuUHJhZ21hIsACChRDbGFzc1R5cGVEZWNsYXJhdGlvbhIyCg5CYXNlQXR0",
                "cmlidXRlcxgBIAEoCzIaLkllY1N5bWJvbHMuQmFzZUF0dHJpYnV0ZXMSDwoH",
                "SXNGaW5hbBgCIAEoCBISCgpJc0Fic3RyYWN0GAMgASgIEhUKDUNsYXNzTW9k",
                "aWZpZXIYBCABKAUSLQoMRXh0ZW5kZWRUeXBlGAUgASgLMhcuSWVjU3ltYm9s",
                "cy5TeW1ib2xpY1JlZhI2ChVJbXBsZW1lbnRlZEludGVyZmFjZXMYBiADKAsy",
                "Fy5JZWNTeW1ib2xzLlN5bWJvbGljUmVmEiEKBkZpZWxkcxgHIAMoCzIRLkll",
                "Y1N5bWJvbHMuRmllbGQSLgoHTWV0aG9kcxgIIAMoCzIdLkllY1N5bWJvbHMu",
                "RnVuY3Rpb25TaWduYXR1cmUiswEKGEludGVyZmFjZVR5cGVEZWNsYXJhdGlv",
                "bhIyCg5CYXNlQXR0cmlidXRlcxgBIAEoCzIaLkllY1N5bWJvbHMuQmFzZUF0",
                "dHJpYnV0ZXMSMwoSRXh0ZW5kZWRJbnRlcmZhY2VzGAIgAygLMhcuSWVjU3lt",
                "Ym9scy5TeW1ib2xpY1JlZhIuCgdNZXRob2RzGAMgAygLMh0uSWVjU3ltYm9s",
                "cy5GdW5jdGlvblNpZ25hdHVyZSKmAQoFRmllbGQSMgoOQmFzZUF0dHJpYnV0",
                "ZXMYASABKAsyGi5JZWNTeW1ib2xzLkJhc2VBdHRyaWJ1dGVzEhcKD1N0b3Jh",
                "Z2VNb2RpZmllchgDIAEoBRIiCgRUeXBlGAQgASgLMhQuSWVjU3ltYm9scy5U",
                "eXBlSW5mbxIsCgtJbml0aWFsaXplchgFIAEoCzIXLkllY1N5bWJvbHMuSW5p",
                "dGlhbGl6ZXIiqgEKGFJlZmVyZW5jZVR5cGVEZWNsYXJhdGlvbhIyCg5CYXNl",
                "QXR0cmlidXRlcxgBIAEoCzIaLkllY1N5bWJvbHMuQmFzZUF0dHJpYnV0ZXMS",
                "LAoOUmVmZXJlbmNlZFR5cGUYAiABKAsyFC5JZWNTeW1ib2xzLlR5cGVJbmZv",
                "EiwKC0luaXRpYWxpemVyGAMgASgLMhcuSWVjU3ltYm9scy5Jbml0aWFsaXpl",
                "ciJ3ChhGdW5jdGlvbkJsb2NrRGVjbGFyYXRpb24SMgoOQmFzZUF0dHJpYnV0",
                "ZXMYASABKAsyGi5JZWNTeW1ib2xzLkJhc2VBdHRyaWJ1dGVzEicKCVZhcmlh",
                "YmxlcxgCIAMoCzIULkllY1N5bWJvbHMuVmFyaWFibGUiogEKE0VudW1UeXBl",
                "RGVjbGFyYXRpb24SMgoOQmFzZUF0dHJpYnV0ZXMYASABKAsyGi5JZWNTeW1i",
                "b2xzLkJhc2VBdHRyaWJ1dGVzEikKCkVudW1WYWx1ZXMYAiADKAsyFS5JZWNT",
                "eW1ib2xzLkVudW1WYWx1ZRIsCgtJbml0aWFsaXplchgDIAEoCzIXLkllY1N5",
                "bWJvbHMuSW5pdGlhbGl6ZXIibAoJRW51bVZhbHVlEgwKBE5hbWUYASABKAkS",
                "LAoLSW5pdGlhbGl6ZXIYAiABKAsyFy5JZWNTeW1ib2xzLkluaXRpYWxpemVy",
                "EiMKB1ByYWdtYXMYAyADKAsyEi5JZWNTeW1ib2xzLlByYWdtYSLFAQoRRnVu",
                "Y3Rpb25TaWduYXR1cmUSMgoOQmFzZUF0dHJpYnV0ZXMYASABKAsyGi5JZWNT",
                "eW1ib2xzLkJhc2VBdHRyaWJ1dGVzEhgKEEZ1bmN0aW9uTW9kaWZpZXIYAiAB",
                "KAUSKAoKUGFyYW1ldGVycxgDIAMoCzIULkllY1N5bWJvbHMuVmFyaWFibGUS",
                "KAoKUmV0dXJuVHlwZRgEIAEoCzIULkllY1N5bWJvbHMuVHlwZUluZm8SDgoG",
                "RXh0ZXJuGAUgASgIIr4BCghWYXJpYWJsZRIyCg5CYXNlQXR0cmlidXRlcxgB",
                "IAEoCzIaLkllY1N5bWJvbHMuQmFzZUF0dHJpYnV0ZXMSFwoPU3RvcmFnZU1v",
                "ZGlmaWVyGAIgASgFEg8KB1NlY3Rpb24YAyABKAUSJgoIVHlwZUluZm8YBCAB",
                "KAsyFC5JZWNTeW1ib2xzLlR5cGVJbmZvEiwKC0luaXRpYWxpemVyGAUgASgL",
                "MhcuSWVjU3ltYm9scy5Jbml0aWFsaXplckIeqgIbQVguTGFuZ3VhZ2VzLkll",
                "Yy5TeW1ib2xzLlYxYgZwcm90bzM="))
              , new pbr::FileDescriptor[] { global::AX.Languages.Iec.Symbols.V1.IecSymbolsBaseReflection.Descriptor, global::AX.Languages.Iec.Symbols.V1.IecSymbolsInitializerReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.Type), global::AX.Languages.Iec.Symbols.V1.Type.Parser, new[]{ "StructType", "ArrayType", "NamedValueType", "ReferenceType", "ClassType", "InterfaceType", "EnumType", "FunctionBlockType" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.StructTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.StructTypeDeclaration.Parser, new[]{ "BaseAttributes", "Fields" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.ArrayTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.ArrayTypeDeclaration.Parser, new[]{ "BaseAttributes", "Dimensions", "ElementType", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.ArrayDimension), global::AX.Languages.Iec.Symbols.V1.ArrayDimension.Parser, new[]{ "LowerBound", "UpperBound", "Star" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.TypeInfo), global::AX.Languages.Iec.Symbols.V1.TypeInfo.Parser, new[]{ "SymbolicTypeRef", "AnonymousArray", "AnonymousRef", "StringRef" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.AnonymousArrayDeclaration), global::AX.Languages.Iec.Symbols.V1.AnonymousArrayDeclaration.Parser, new[]{ "BaseAttributes", "Dimensions", "ElementType", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.AnonymousReferenceDeclaration), global::AX.Languages.Iec.Symbols.V1.AnonymousReferenceDeclaration.Parser, new[]{ "BaseAttributes", "ReferencedType", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.StringTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.StringTypeDeclaration.Parser, new[]{ "BaseAttributes", "CharType", "Capacity" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.NamedValueTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.NamedValueTypeDeclaration.Parser, new[]{ "BaseAttributes", "ValueType", "Values", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.NamedValueDeclaration), global::AX.Languages.Iec.Symbols.V1.NamedValueDeclaration.Parser, new[]{ "Name", "Initializer", "Pragmas" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.ClassTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.ClassTypeDeclaration.Parser, new[]{ "BaseAttributes", "IsFinal", "IsAbstract", "ClassModifier", "ExtendedType", "ImplementedInterfaces", "Fields", "Methods" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.InterfaceTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.InterfaceTypeDeclaration.Parser, new[]{ "BaseAttributes", "ExtendedInterfaces", "Methods" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.Field), global::AX.Languages.Iec.Symbols.V1.Field.Parser, new[]{ "BaseAttributes", "StorageModifier", "Type", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.ReferenceTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.ReferenceTypeDeclaration.Parser, new[]{ "BaseAttributes", "ReferencedType", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.FunctionBlockDeclaration), global::AX.Languages.Iec.Symbols.V1.FunctionBlockDeclaration.Parser, new[]{ "BaseAttributes", "Variables" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.EnumTypeDeclaration), global::AX.Languages.Iec.Symbols.V1.EnumTypeDeclaration.Parser, new[]{ "BaseAttributes", "EnumValues", "Initializer" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.EnumValue), global::AX.Languages.Iec.Symbols.V1.EnumValue.Parser, new[]{ "Name", "Initializer", "Pragmas" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.FunctionSignature), global::AX.Languages.Iec.Symbols.V1.FunctionSignature.Parser, new[]{ "BaseAttributes", "FunctionModifier", "Parameters", "ReturnType", "Extern" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.Variable), global::AX.Languages.Iec.Symbols.V1.Variable.Parser, new[]{ "BaseAttributes", "StorageModifier", "Section", "TypeInfo", "Initializer" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
