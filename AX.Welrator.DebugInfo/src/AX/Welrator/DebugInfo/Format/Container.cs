/*
 * Declares two Protocol Buffers message classes that serialize to and from the protobuf wire
 * format. DIContainer holds fourteen independent repeated lists of debug-info records (modules,
 * files, namespaces, several kinds of type, code locations, functions, variables and blocks), each
 * stored under its own field number. Ref carries a single 64-bit Id. Both classes share one
 * pattern: the public WriteTo and MergeFrom(CodedInputStream) hand off to the explicit
 * IBufferMessage members, which do the actual tag-by-tag encoding and decoding. CalculateSize must
 * report exactly the bytes InternalWriteTo emits, and unrecognized tags are kept in _unknownFields
 * so they survive a parse and reserialize round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Welrator.DebugInfo.Format {

  /// <summary>
  /// Message whose content is only repeated message fields, with no scalars, so an empty container
  /// serializes to zero bytes apart from any preserved unknown fields.
  /// </summary>
  public sealed class DIContainer : pb::IMessage<DIContainer>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates a fresh empty DIContainer for each parse;
    /// Parser.ParseFrom fills that instance through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<DIContainer> _parser = new pb::MessageParser<DIContainer>(() => new DIContainer());
    /// <summary>
    /// Stays null until a parse or merge meets an unrecognized tag, which is why every use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DIContainer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type in the reflection descriptor, so the
      // message order there must match.
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIContainer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIContainer(DIContainer other) : this() {
      // Each list is replaced by its own Clone, so the new container gets separate RepeatedField
      // instances and adding or removing entries on one never shows in the other.
      modules_ = other.modules_.Clone();
      files_ = other.files_.Clone();
      namespaces_ = other.namespaces_.Clone();
      basicTypes_ = other.basicTypes_.Clone();
      refTypes_ = other.refTypes_.Clone();
      enumTypes_ = other.enumTypes_.Clone();
      aliasTypes_ = other.aliasTypes_.Clone();
      compositeTypes_ = other.compositeTypes_.Clone();
      arrayTypes_ = other.arrayTypes_.Clone();
      stringTypes_ = other.stringTypes_.Clone();
      codeLocations_ = other.codeLocations_.Clone();
      functions_ = other.functions_.Clone();
      variables_ = other.variables_.Clone();
      blocks_ = other.blocks_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIContainer Clone() {
      return new DIContainer(this);
    }

    /// <summary>Field number for the "modules" field.</summary>
    public const int ModulesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, the length-delimited wire type used for
    /// embedded messages; each later codec follows the same formula with its own field number.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIModule> _repeated_modules_codec
        = pb::FieldCodec.ForMessage(10, global::AX.Welrator.DebugInfo.Format.DIModule.Parser);
    /// <summary>
    /// Readonly list with no setter. Callers change the contents through the Modules property but
    /// can never swap the list itself, so the codec and the Equals and Clone logic always see this
    /// instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIModule> modules_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIModule>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIModule> Modules {
      get { return modules_; }
    }

    /// <summary>Field number for the "files" field.</summary>
    public const int FilesFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, so files are written and read under field 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIFile> _repeated_files_codec
        = pb::FieldCodec.ForMessage(18, global::AX.Welrator.DebugInfo.Format.DIFile.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFile> files_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFile>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFile> Files {
      get { return files_; }
    }

    /// <summary>Field number for the "namespaces" field.</summary>
    public const int NamespacesFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DINamespace> _repeated_namespaces_codec
        = pb::FieldCodec.ForMessage(26, global::AX.Welrator.DebugInfo.Format.DINamespace.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DINamespace> namespaces_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DINamespace>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DINamespace> Namespaces {
      get { return namespaces_; }
    }

    /// <summary>Field number for the "basicTypes" field.</summary>
    public const int BasicTypesFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIBasicType> _repeated_basicTypes_codec
        = pb::FieldCodec.ForMessage(34, global::AX.Welrator.DebugInfo.Format.DIBasicType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBasicType> basicTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBasicType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBasicType> BasicTypes {
      get { return basicTypes_; }
    }

    /// <summary>Field number for the "refTypes" field.</summary>
    public const int RefTypesFieldNumber = 5;
    /// <summary>
    /// Tag 42 = (5 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIRefType> _repeated_refTypes_codec
        = pb::FieldCodec.ForMessage(42, global::AX.Welrator.DebugInfo.Format.DIRefType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIRefType> refTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIRefType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIRefType> RefTypes {
      get { return refTypes_; }
    }

    /// <summary>Field number for the "enumTypes" field.</summary>
    public const int EnumTypesFieldNumber = 6;
    /// <summary>
    /// Tag 50 = (6 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIEnumType> _repeated_enumTypes_codec
        = pb::FieldCodec.ForMessage(50, global::AX.Welrator.DebugInfo.Format.DIEnumType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIEnumType> enumTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIEnumType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIEnumType> EnumTypes {
      get { return enumTypes_; }
    }

    /// <summary>Field number for the "aliasTypes" field.</summary>
    public const int AliasTypesFieldNumber = 7;
    /// <summary>
    /// Tag 58 = (7 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIAliasType> _repeated_aliasTypes_codec
        = pb::FieldCodec.ForMessage(58, global::AX.Welrator.DebugInfo.Format.DIAliasType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIAliasType> aliasTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIAliasType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIAliasType> AliasTypes {
      get { return aliasTypes_; }
    }

    /// <summary>Field number for the "compositeTypes" field.</summary>
    public const int CompositeTypesFieldNumber = 8;
    /// <summary>
    /// Tag 66 = (8 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DICompositeType> _repeated_compositeTypes_codec
        = pb::FieldCodec.ForMessage(66, global::AX.Welrator.DebugInfo.Format.DICompositeType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICompositeType> compositeTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICompositeType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICompositeType> CompositeTypes {
      get { return compositeTypes_; }
    }

    /// <summary>Field number for the "arrayTypes" field.</summary>
    public const int ArrayTypesFieldNumber = 9;
    /// <summary>
    /// Tag 74 = (9 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIArrayType> _repeated_arrayTypes_codec
        = pb::FieldCodec.ForMessage(74, global::AX.Welrator.DebugInfo.Format.DIArrayType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType> arrayTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType> ArrayTypes {
      get { return arrayTypes_; }
    }

    /// <summary>Field number for the "stringTypes" field.</summary>
    public const int StringTypesFieldNumber = 10;
    /// <summary>
    /// Tag 82 = (10 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIStringType> _repeated_stringTypes_codec
        = pb::FieldCodec.ForMessage(82, global::AX.Welrator.DebugInfo.Format.DIStringType.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIStringType> stringTypes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIStringType>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIStringType> StringTypes {
      get { return stringTypes_; }
    }

    /// <summary>Field number for the "codeLocations" field.</summary>
    public const int CodeLocationsFieldNumber = 11;
    /// <summary>
    /// Tag 90 = (11 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DICodeLocation> _repeated_codeLocations_codec
        = pb::FieldCodec.ForMessage(90, global::AX.Welrator.DebugInfo.Format.DICodeLocation.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICodeLocation> codeLocations_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICodeLocation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DICodeLocation> CodeLocations {
      get { return codeLocations_; }
    }

    /// <summary>Field number for the "functions" field.</summary>
    public const int FunctionsFieldNumber = 12;
    /// <summary>
    /// Tag 98 = (12 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIFunction> _repeated_functions_codec
        = pb::FieldCodec.ForMessage(98, global::AX.Welrator.DebugInfo.Format.DIFunction.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFunction> functions_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFunction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIFunction> Functions {
      get { return functions_; }
    }

    /// <summary>Field number for the "variables" field.</summary>
    public const int VariablesFieldNumber = 13;
    /// <summary>
    /// Tag 106 = (13 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIVariable> _repeated_variables_codec
        = pb::FieldCodec.ForMessage(106, global::AX.Welrator.DebugInfo.Format.DIVariable.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariable> variables_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariable> Variables {
      get { return variables_; }
    }

    /// <summary>Field number for the "blocks" field.</summary>
    public const int BlocksFieldNumber = 14;
    /// <summary>
    /// Tag 114 = (14 &lt;&lt; 3) | 2, the highest tag this message decodes itself.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIBlock> _repeated_blocks_codec
        = pb::FieldCodec.ForMessage(114, global::AX.Welrator.DebugInfo.Format.DIBlock.Parser);
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBlock> blocks_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBlock>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIBlock> Blocks {
      get { return blocks_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a DIContainer, and the typed overload
      // returns false for null.
      return Equals(other as DIContainer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DIContainer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality is element-wise and order-sensitive, so two containers holding the
      // same modules in a different order compare unequal.
      if(!modules_.Equals(other.modules_)) return false;
      if(!files_.Equals(other.files_)) return false;
      if(!namespaces_.Equals(other.namespaces_)) return false;
      if(!basicTypes_.Equals(other.basicTypes_)) return false;
      if(!refTypes_.Equals(other.refTypes_)) return false;
      if(!enumTypes_.Equals(other.enumTypes_)) return false;
      if(!aliasTypes_.Equals(other.aliasTypes_)) return false;
      if(!compositeTypes_.Equals(other.compositeTypes_)) return false;
      if(!arrayTypes_.Equals(other.arrayTypes_)) return false;
      if(!stringTypes_.Equals(other.stringTypes_)) return false;
      if(!codeLocations_.Equals(other.codeLocations_)) return false;
      if(!functions_.Equals(other.functions_)) return false;
      if(!variables_.Equals(other.variables_)) return false;
      if(!blocks_.Equals(other.blocks_)) return false;
      // The static object.Equals treats two null unknown-field sets as equal, so messages that
      // never saw unknown tags compare on their declared lists alone.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR-combining the list hashes keeps the result consistent with Equals. Equal containers
      // hash the same, though swapping identical contents between two lists also leaves the hash
      // unchanged.
      int hash = 1;
      hash ^= modules_.GetHashCode();
      hash ^= files_.GetHashCode();
      hash ^= namespaces_.GetHashCode();
      hash ^= basicTypes_.GetHashCode();
      hash ^= refTypes_.GetHashCode();
      hash ^= enumTypes_.GetHashCode();
      hash ^= aliasTypes_.GetHashCode();
      hash ^= compositeTypes_.GetHashCode();
      hash ^= arrayTypes_.GetHashCode();
      hash ^= stringTypes_.GetHashCode();
      hash ^= codeLocations_.GetHashCode();
      hash ^= functions_.GetHashCode();
      hash ^= variables_.GetHashCode();
      hash ^= blocks_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for diagnostics only; it is not meant as a parseable
      // serialization path.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Routes through WriteRawMessage, which ends up calling InternalWriteTo below with a
      // WriteContext over this stream.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Lists are written in field-number order, each entry as its own tag plus length-prefixed
      // body. An empty list writes nothing.
      modules_.WriteTo(ref output, _repeated_modules_codec);
      files_.WriteTo(ref output, _repeated_files_codec);
      namespaces_.WriteTo(ref output, _repeated_namespaces_codec);
      basicTypes_.WriteTo(ref output, _repeated_basicTypes_codec);
      refTypes_.WriteTo(ref output, _repeated_refTypes_codec);
      enumTypes_.WriteTo(ref output, _repeated_enumTypes_codec);
      aliasTypes_.WriteTo(ref output, _repeated_aliasTypes_codec);
      compositeTypes_.WriteTo(ref output, _repeated_compositeTypes_codec);
      arrayTypes_.WriteTo(ref output, _repeated_arrayTypes_codec);
      stringTypes_.WriteTo(ref output, _repeated_stringTypes_codec);
      codeLocations_.WriteTo(ref output, _repeated_codeLocations_codec);
      functions_.WriteTo(ref output, _repeated_functions_codec);
      variables_.WriteTo(ref output, _repeated_variables_codec);
      blocks_.WriteTo(ref output, _repeated_blocks_codec);
      // Preserved unknown fields are appended after all known fields, so a message parsed and
      // rewritten keeps data it did not understand.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sums the same parts InternalWriteTo writes: tag, length prefix and body per entry, then
      // unknown fields. Any change to the write path must be mirrored here or length prefixes
      // computed from this size will be wrong.
      int size = 0;
      size += modules_.CalculateSize(_repeated_modules_codec);
      size += files_.CalculateSize(_repeated_files_codec);
      size += namespaces_.CalculateSize(_repeated_namespaces_codec);
      size += basicTypes_.CalculateSize(_repeated_basicTypes_codec);
      size += refTypes_.CalculateSize(_repeated_refTypes_codec);
      size += enumTypes_.CalculateSize(_repeated_enumTypes_codec);
      size += aliasTypes_.CalculateSize(_repeated_aliasTypes_codec);
      size += compositeTypes_.CalculateSize(_repeated_compositeTypes_codec);
      size += arrayTypes_.CalculateSize(_repeated_arrayTypes_codec);
      size += stringTypes_.CalculateSize(_repeated_stringTypes_codec);
      size += codeLocations_.CalculateSize(_repeated_codeLocations_codec);
      size += functions_.CalculateSize(_repeated_functions_codec);
      size += variables_.CalculateSize(_repeated_variables_codec);
      size += blocks_.CalculateSize(_repeated_blocks_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DIContainer other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Repeated fields merge by appending, not replacing: a container with 2 modules merged with
      // one holding 3 ends up with 5, in that order.
      modules_.Add(other.modules_);
      files_.Add(other.files_);
      namespaces_.Add(other.namespaces_);
      basicTypes_.Add(other.basicTypes_);
      refTypes_.Add(other.refTypes_);
      enumTypes_.Add(other.enumTypes_);
      aliasTypes_.Add(other.aliasTypes_);
      compositeTypes_.Add(other.compositeTypes_);
      arrayTypes_.Add(other.arrayTypes_);
      stringTypes_.Add(other.stringTypes_);
      codeLocations_.Add(other.codeLocations_);
      functions_.Add(other.functions_);
      variables_.Add(other.variables_);
      blocks_.Add(other.blocks_);
      // Unknown fields from other are combined with ours; the helper creates a set if ours was
      // still null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads fields from the stream and adds them to the current contents, so calling this on a
      // non-empty container appends to its lists.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not matched below, including a known field number sent with a wire type other
          // than 2, is stored as an unknown field instead of failing.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each occurrence of tag 10 carries one length-delimited DIModule, and AddEntriesFrom
          // appends it, so modules keep the order they had on the wire.
          case 10: {
            modules_.AddEntriesFrom(ref input, _repeated_modules_codec);
            break;
          }
          case 18: {
            files_.AddEntriesFrom(ref input, _repeated_files_codec);
            break;
          }
          case 26: {
            namespaces_.AddEntriesFrom(ref input, _repeated_namespaces_codec);
            break;
          }
          case 34: {
            basicTypes_.AddEntriesFrom(ref input, _repeated_basicTypes_codec);
            break;
          }
          case 42: {
            refTypes_.AddEntriesFrom(ref input, _repeated_refTypes_codec);
            break;
          }
          case 50: {
            enumTypes_.AddEntriesFrom(ref input, _repeated_enumTypes_codec);
            break;
          }
          case 58: {
            aliasTypes_.AddEntriesFrom(ref input, _repeated_aliasTypes_codec);
            break;
          }
          case 66: {
            compositeTypes_.AddEntriesFrom(ref input, _repeated_compositeTypes_codec);
            break;
          }
          case 74: {
            arrayTypes_.AddEntriesFrom(ref input, _repeated_arrayTypes_codec);
            break;
          }
          case 82: {
            stringTypes_.AddEntriesFrom(ref input, _repeated_stringTypes_codec);
            break;
          }
          case 90: {
            codeLocations_.AddEntriesFrom(ref input, _repeated_codeLocations_codec);
            break;
          }
          case 98: {
            functions_.AddEntriesFrom(ref input, _repeated_functions_codec);
            break;
          }
          case 106: {
            variables_.AddEntriesFrom(ref input, _repeated_variables_codec);
            break;
          }
          case 114: {
            blocks_.AddEntriesFrom(ref input, _repeated_blocks_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Single-field message wrapping a 64-bit Id, built on the same parser, clone, equality and
  /// serialization pattern as DIContainer.
  /// </summary>
  public sealed class Ref : pb::IMessage<Ref>, pb::IBufferMessage {
    private static readonly pb::MessageParser<Ref> _parser = new pb::MessageParser<Ref>(() => new Ref());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Ref> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 binds this class to the second message type in the same reflection descriptor.
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Ref() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Ref(Ref other) : this() {
      // Copies the Id value and clones the unknown-field set, so the copy and the original can
      // diverge independently.
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Ref Clone() {
      return new Ref(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, and 0 is treated as not set: it is never written and never overrides another
    /// value in MergeFrom.
    /// </summary>
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Ref);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Ref other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only Id and unknown fields take part in equality, so two Refs with the same Id and no
      // unknown data are equal.
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping a zero Id makes a default Ref hash to 1, the same as if the field were absent.
      if (Id != 0L) hash ^= Id.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is (field 1 << 3) | wire type 0 (varint). A zero Id is omitted entirely, so a
      // default Ref writes zero bytes.
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        // One byte for tag 8 plus the varint length. For example, Id = 300 needs 2 varint bytes,
        // giving 3; a negative Id always takes 10 varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Ref other) {
      if (other == null) {
        return;
      }
      // A zero Id in other cannot clear a nonzero Id here, because zero counts as unset.
      if (other.Id != 0L) {
        Id = other.Id;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If tag 8 appears more than once in the input, each read overwrites Id, so the last
          // value wins.
          case 8: {
            Id = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
