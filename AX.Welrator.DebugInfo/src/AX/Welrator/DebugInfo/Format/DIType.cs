namespace AX.Welrator.DebugInfo.Format {

  /// <summary>
  /// Marks the messages that describe a type, so type elements can be constrained to them.
  /// </summary>
  public interface DIType {
  }

  public sealed partial class DIBasicType : DIType { }
  public sealed partial class DIAliasType : DIType { }
  public sealed partial class DIRefType : DIType { }
  public sealed partial class DICompositeType : DIType { }
  public sealed partial class DIEnumType : DIType { }
  public sealed partial class DIStringType : DIType { }
  public sealed partial class DIArrayType : DIType { }
}
