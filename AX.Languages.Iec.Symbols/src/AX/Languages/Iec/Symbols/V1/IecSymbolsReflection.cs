/*
 * Builds and exposes, once per process, the protobuf file descriptor for the SymbolInfo message,
 * so protobuf reflection can inspect it. A static constructor decodes an embedded base64
 * descriptor, links it to the three descriptors it imports, and binds the SymbolInfo CLR type, its
 * parser and its seven property names to it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Languages.Iec.Symbols.V1 {

  /// <summary>Holder for reflection information generated from Iec.Symbols.proto</summary>
  public static partial class IecSymbolsReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, so after type initialization every caller shares
    /// this one instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs the static constructor before the first read, so callers never see this unset;
    /// if that constructor threw, each access raises TypeInitializationException instead.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static IecSymbolsReflection() {
      // Reading the three dependency Descriptor properties runs those holders' static constructors
      // first, so the imported descriptors exist before this one is built; their order must match
      // the imports inside the bytes. The two nulls mean no file-level enums or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              string.Concat(
                "ChFJZWMuU3ltYm9scy5wcm90bxIKSWVjU3ltYm9scxoWSWVjLlN5bWJvbHMu",
                "QmFzZS5wcm90bxoXSWVjLlN5bWJvbHMuVHlwZXMucHJvdG8aGEllYy5TeW1i",
                "b2xzLkNvbmZpZy5wcm90byL0AgoKU3ltYm9sSW5mbxIsCgdWZXJzaW9uGAEg",
                "ASgLMhsuSWVjU3ltYm9scy5TZW1hbnRpY1ZlcnNpb24SKQoKTmFtZXNwYWNl",
                "cxgCIAMoCzIVLkllY1N5bWJvbHMuTmFtZXNwYWNlEioKEFR5cGVEZWNsYXJh",
                "dGlvbnMYAyADKAsyEC5JZWNTeW1ib2xzLlR5cGUSNQoQVGFza0RlY2xhcmF0",
                "aW9ucxgEIAMoCzIbLkllY1N5bWJvbHMuVGFza0RlY2xhcmF0aW9uEjAKCUZ1",
                "bmN0aW9ucxgFIAMoCzIdLkllY1N5bWJvbHMuRnVuY3Rpb25TaWduYXR1cmUS",
                "LwoIUHJvZ3JhbXMYBiADKAsyHS5JZWNTeW1ib2xzLkZ1bmN0aW9uU2lnbmF0",
                "dXJlEkcKGUNvbmZpZ3VyYXRpb25EZWNsYXJhdGlvbnMYByADKAsyJC5JZWNT",
                "eW1ib2xzLkNvbmZpZ3VyYXRpb25EZWNsYXJhdGlvbkIeqgIbQVguTGFuZ3Vh",
                "Z2VzLkllYy5TeW1ib2xzLlYxYgZwcm90bzM="))
              , new pbr::FileDescriptor[] { global::AX.Languages.Iec.Symbols.V1.IecSymbolsBaseReflection.Descriptor, global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor, global::AX.Languages.Iec.Symbols.V1.IecSymbolsConfigReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AX.Languages.Iec.Symbols.V1.SymbolInfo), global::AX.Languages.Iec.Symbols.V1.SymbolInfo.Parser, new[]{ "Version", "Namespaces", "TypeDeclarations", "TaskDeclarations", "Functions", "Programs", "ConfigurationDeclarations" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
