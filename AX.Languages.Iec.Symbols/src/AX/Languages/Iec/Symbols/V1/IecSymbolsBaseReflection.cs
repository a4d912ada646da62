/*
 * Builds the protobuf file descriptor for Iec.Symbols.Base.proto once per process, in the static
 * constructor, and exposes it through Descriptor. The descriptor bytes come from a base64 string.
 * They are bound to five CLR message classes, each paired with its parser and its property names,
 * so reflection over those messages can find their fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Languages.Iec.Symbols.V1 {

  /// <summary>Holder for reflection information generated from Iec.Symbols.Base.proto</summary>
  public static class IecSymbolsBaseReflection {
    #region Descriptor
    /// <summary>File descriptor for Iec.Symbols.Base.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor. The C# runtime runs that constructor before the
    /// first access to any static member, so Descriptor never returns an unbuilt value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static IecSymbolsBaseReflection() {
      // The string holds the serialized file descriptor in base64. If it were edited into invalid
      // base64, FromBase64String would throw FormatException and the type initializer would fail,
      // making every later access to this class throw.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZJZWMuU3ltYm9scy5CYXNlLnByb3RvEgpJZWNTeW1ib2xzIj4KD1NlbWFu",
            "dGljVmVyc2lvbhINCgVtYWpvchgBIAEoBRINCgVtaW5vchgCIAEoBRINCgVw",
            "YXRjaBgDIAEoBSIZCgZQcmFnbWESDwoHQ29udGVudBgBIAEoCSJOCglOYW1l",
            "c3BhY2USDAoETmFtZRgBIAEoCRIOCgZQYXJlbnQYAiABKAkSIwoHUHJhZ21h",
            "cxgDIAMoCzISLkllY1N5bWJvbHMuUHJhZ21hIi4KC1N5bWJvbGljUmVmEhEK",
            "CU5hbWVzcGFjZRgBIAEoCRIMCgROYW1lGAIgASgJIm4KDkJhc2VBdHRyaWJ1",
            "dGVzEhEKCU5hbWVzcGFjZRgBIAEoCRIMCgROYW1lGAIgASgJEhYKDkFjY2Vz",
            "c01vZGlmaWVyGAMgASgFEiMKB1ByYWdtYXMYBCADKAsyEi5JZWNTeW1ib2xz",
            "LlByYWdtYUIeqgIbQVguTGFuZ3VhZ2VzLkllYy5TeW1ib2xzLlYxYgZwcm90",
            "bzM="));
      // The empty dependency array means this descriptor imports no other proto file. The five
      // type entries are matched by position to the messages in the descriptor, and each
      // property-name array follows its message's fields in order. The trailing nulls register no
      // oneofs, nested enums, extensions or nested messages for these types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.SemanticVersion), global::AX.Languages.Iec.Symbols.V1.SemanticVersion.Parser, new[]{ "Major", "Minor", "Patch" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.Pragma), global::AX.Languages.Iec.Symbols.V1.Pragma.Parser, new[]{ "Content" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.Namespace), global::AX.Languages.Iec.Symbols.V1.Namespace.Parser, new[]{ "Name", "Parent", "Pragmas" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.SymbolicRef), global::AX.Languages.Iec.Symbols.V1.SymbolicRef.Parser, new[]{ "Namespace", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.BaseAttributes), global::AX.Languages.Iec.Symbols.V1.BaseAttributes.Parser, new[]{ "Namespace", "Name", "AccessModifier", "Pragmas" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
