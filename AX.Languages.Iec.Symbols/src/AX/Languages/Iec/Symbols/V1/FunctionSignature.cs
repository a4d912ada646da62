/*
 * Holds two Protocol Buffers message classes: FunctionSignature carries a function's attributes,
 * modifier, parameter list, return type and extern flag, and Variable carries a variable's
 * attributes, storage modifier, section, type and initializer. Each class writes its fields in
 * ascending field-number order in InternalWriteTo and sizes them by the same rules in
 * CalculateSize. It reads them back in InternalMergeFrom, which dispatches on wire tags and keeps
 * unrecognised fields in _unknownFields so they survive a round trip. FunctionSignature nests
 * Variable messages as its parameters. Modifier, storage and section values are held as plain
 * ints, not as the enums of those names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Languages.Iec.Symbols.V1 {

  /// <summary>
  ///section 6.2.1.3
  /// rule23: functionSignature : spool=baseAttributes?  funcModifiers=functionModifier? FUNCTION identifier (LPAREN formalParameterList? RPAREN)? EXTERN? COLON type=typeInfo ;
  /// </summary>
  public sealed class FunctionSignature : pb::IMessage<FunctionSignature>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Every parse shares this parser; its factory gives each parse a fresh empty FunctionSignature
    /// to fill, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<FunctionSignature> _parser = new pb::MessageParser<FunctionSignature>(() => new FunctionSignature());
    /// <summary>
    /// Holds fields whose tags InternalMergeFrom does not recognise; it stays null until one is
    /// read, and it is written, sized, compared and merged along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public static pb::MessageParser<FunctionSignature> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 selects this message from the reflection descriptor's message list, so it must
      // match this message's position there.
      get { return global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public FunctionSignature() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public FunctionSignature(FunctionSignature other) : this() {
      baseAttributes_ = other.baseAttributes_ != null ? other.baseAttributes_.Clone() : null;
      functionModifier_ = other.functionModifier_;
      // No null check is needed because parameters_ is readonly and always initialised.
      parameters_ = other.parameters_.Clone();
      returnType_ = other.returnType_ != null ? other.returnType_.Clone() : null;
      extern_ = other.extern_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public FunctionSignature Clone() {
      return new FunctionSignature(this);
    }

    /// <summary>Field number for the "baseAttributes" field.</summary>
    public const int BaseAttributesFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, and InternalWriteTo, CalculateSize, GetHashCode and
    /// MergeFrom then skip it.
    /// </summary>
    private global::AX.Languages.Iec.Symbols.V1.BaseAttributes baseAttributes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public global::AX.Languages.Iec.Symbols.V1.BaseAttributes BaseAttributes {
      get { return baseAttributes_; }
      set {
        baseAttributes_ = value;
      }
    }

    /// <summary>Field number for the "functionModifier" field.</summary>
    public const int FunctionModifierFieldNumber = 2;
    /// <summary>
    /// Zero is the default and counts as unset, so it is never written, sized or hashed, and
    /// MergeFrom never copies it.
    /// </summary>
    private int functionModifier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public int FunctionModifier {
      get { return functionModifier_; }
      set {
        functionModifier_ = value;
      }
    }

    /// <summary>Field number for the "parameters" field.</summary>
    public const int ParametersFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3 with the length-delimited wire type; it
    /// matches case 26 in InternalMergeFrom, and Variable.Parser builds each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Languages.Iec.Symbols.V1.Variable> _repeated_parameters_codec
        = pb::FieldCodec.ForMessage(26, global::AX.Languages.Iec.Symbols.V1.Variable.Parser);
    /// <summary>
    /// Readonly and never null, and Parameters has no setter, so callers change the list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Variable> parameters_ = new pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Variable>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Variable> Parameters {
      get { return parameters_; }
    }

    /// <summary>Field number for the "returnType" field.</summary>
    public const int ReturnTypeFieldNumber = 4;
    /// <summary>
    /// Null means no return type is set; MergeFrom and InternalMergeFrom create an empty TypeInfo
    /// before merging into it.
    /// </summary>
    private global::AX.Languages.Iec.Symbols.V1.TypeInfo returnType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public global::AX.Languages.Iec.Symbols.V1.TypeInfo ReturnType {
      get { return returnType_; }
      set {
        returnType_ = value;
      }
    }

    /// <summary>Field number for the "extern" field.</summary>
    public const int ExternFieldNumber = 5;
    /// <summary>
    /// False is the default and is treated as unset, so only true is ever written.
    /// </summary>
    private bool extern_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public bool Extern {
      get { return extern_; }
      set {
        extern_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override bool Equals(object other) {
      // The as cast turns any other type into null, which Equals(FunctionSignature) then rejects.
      return Equals(other as FunctionSignature);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public bool Equals(FunctionSignature other) {
      // Null is never equal, and the same reference is equal without any field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal before it calls the
      // nested message's Equals.
      if (!object.Equals(BaseAttributes, other.BaseAttributes)) return false;
      if (FunctionModifier != other.FunctionModifier) return false;
      // Parameters are compared element by element in order, so the same variables in a different
      // order are unequal.
      if(!parameters_.Equals(other.parameters_)) return false;
      if (!object.Equals(ReturnType, other.ReturnType)) return false;
      if (Extern != other.Extern) return false;
      // Unknown fields count too, so two messages that differ only in unrecognised input are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that holds a non-default value; parameters_ is always
      // mixed in, even when it is empty.
      int hash = 1;
      if (baseAttributes_ != null) hash ^= BaseAttributes.GetHashCode();
      if (FunctionModifier != 0) hash ^= FunctionModifier.GetHashCode();
      hash ^= parameters_.GetHashCode();
      if (returnType_ != null) hash ^= ReturnType.GetHashCode();
      if (Extern != false) hash ^= Extern.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override string ToString() {
      // Returns JSON text for diagnostics, built by Protobuf's formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is (1 << 3) | 2, meaning field 1 written as a length-delimited nested message.
      if (baseAttributes_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseAttributes);
      }
      if (FunctionModifier != 0) {
        // Tag 16 is (2 << 3) | 0, meaning field 2 written as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(FunctionModifier);
      }
      // Writes each parameter with tag 26; an empty list writes nothing.
      parameters_.WriteTo(ref output, _repeated_parameters_codec);
      if (returnType_ != null) {
        // Tag 34 is (4 << 3) | 2, meaning field 4 written as a nested message.
        output.WriteRawTag(34);
        output.WriteMessage(ReturnType);
      }
      if (Extern != false) {
        // Tag 40 is (5 << 3) | 0, meaning field 5 written as a varint.
        output.WriteRawTag(40);
        output.WriteBool(Extern);
      }
      // Unrecognised fields read earlier are written after the known ones, unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public int CalculateSize() {
      // Must agree with InternalWriteTo byte for byte; each leading 1 is the tag, which takes one
      // byte because every tag here is below 128.
      int size = 0;
      if (baseAttributes_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseAttributes);
      }
      if (FunctionModifier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FunctionModifier);
      }
      size += parameters_.CalculateSize(_repeated_parameters_codec);
      if (returnType_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReturnType);
      }
      if (Extern != false) {
        // One tag byte plus one byte for the bool, whose varint always fits in a single byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void MergeFrom(FunctionSignature other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.baseAttributes_ != null) {
        // An absent target first gets an empty BaseAttributes, so the source's contents are copied
        // into it rather than its instance being shared.
        if (baseAttributes_ == null) {
          BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
        }
        BaseAttributes.MergeFrom(other.BaseAttributes);
      }
      // A scalar is overwritten only when the source value is non-zero, so a source with modifier
      // 0 keeps this message's modifier.
      if (other.FunctionModifier != 0) {
        FunctionModifier = other.FunctionModifier;
      }
      // Appends rather than replaces: merging a source with one parameter into a message with two
      // leaves three.
      parameters_.Add(other.parameters_);
      if (other.returnType_ != null) {
        if (returnType_ == null) {
          ReturnType = new global::AX.Languages.Iec.Symbols.V1.TypeInfo();
        }
        ReturnType.MergeFrom(other.ReturnType);
      }
      if (other.Extern != false) {
        Extern = other.Extern;
      }
      // Combines both sets of unknown fields; either set may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below, which merges into the existing values
      // rather than clearing them first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not handled below are kept in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the field appears more than once in the input, later occurrences merge into the
            // existing instance instead of replacing it.
            if (baseAttributes_ == null) {
              BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
            }
            input.ReadMessage(BaseAttributes);
            break;
          }
          case 16: {
            // When the tag repeats, the last value read wins.
            FunctionModifier = input.ReadInt32();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends parameters to the existing list.
            parameters_.AddEntriesFrom(ref input, _repeated_parameters_codec);
            break;
          }
          case 34: {
            if (returnType_ == null) {
              ReturnType = new global::AX.Languages.Iec.Symbols.V1.TypeInfo();
            }
            input.ReadMessage(ReturnType);
            break;
          }
          case 40: {
            Extern = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///section 6.2.1.2 
  /// rule10:variableDeclaration 	: baseAttributes?  storageModifier? significance variableList  ;
  /// </summary>
  public sealed class Variable : pb::IMessage<Variable>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Each parse gets a fresh empty Variable; FunctionSignature's parameter codec reaches this
    /// parser through Parser.
    /// </summary>
    private static readonly pb::MessageParser<Variable> _parser = new pb::MessageParser<Variable>(() => new Variable());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public static pb::MessageParser<Variable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18, the entry after FunctionSignature's 17, ties this class to its descriptor.
      get { return global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public Variable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public Variable(Variable other) : this() {
      // Deep copy as in FunctionSignature: nested messages are cloned, and the two ints are
      // copied.
      baseAttributes_ = other.baseAttributes_ != null ? other.baseAttributes_.Clone() : null;
      storageModifier_ = other.storageModifier_;
      section_ = other.section_;
      typeInfo_ = other.typeInfo_ != null ? other.typeInfo_.Clone() : null;
      initializer_ = other.initializer_ != null ? other.initializer_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public Variable Clone() {
      return new Variable(this);
    }

    /// <summary>Field number for the "baseAttributes" field.</summary>
    public const int BaseAttributesFieldNumber = 1;
    private global::AX.Languages.Iec.Symbols.V1.BaseAttributes baseAttributes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public global::AX.Languages.Iec.Symbols.V1.BaseAttributes BaseAttributes {
      get { return baseAttributes_; }
      set {
        baseAttributes_ = value;
      }
    }

    /// <summary>Field number for the "storageModifier" field.</summary>
    public const int StorageModifierFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset when the message is written, sized, hashed and merged.
    /// </summary>
    private int storageModifier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public int StorageModifier {
      get { return storageModifier_; }
      set {
        storageModifier_ = value;
      }
    }

    /// <summary>Field number for the "section" field.</summary>
    public const int SectionFieldNumber = 3;
    /// <summary>
    /// Zero counts as unset here too, so a section of 0 is never written.
    /// </summary>
    private int section_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public int Section {
      get { return section_; }
      set {
        section_ = value;
      }
    }

    /// <summary>Field number for the "typeInfo" field.</summary>
    public const int TypeInfoFieldNumber = 4;
    private global::AX.Languages.Iec.Symbols.V1.TypeInfo typeInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public global::AX.Languages.Iec.Symbols.V1.TypeInfo TypeInfo {
      get { return typeInfo_; }
      set {
        typeInfo_ = value;
      }
    }

    /// <summary>Field number for the "initializer" field.</summary>
    public const int InitializerFieldNumber = 5;
    /// <summary>
    /// Null means there is no initializer; like the other nested messages, it is created empty on
    /// the first merge or read.
    /// </summary>
    private global::AX.Languages.Iec.Symbols.V1.Initializer initializer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public global::AX.Languages.Iec.Symbols.V1.Initializer Initializer {
      get { return initializer_; }
      set {
        initializer_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override bool Equals(object other) {
      return Equals(other as Variable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public bool Equals(Variable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(BaseAttributes, other.BaseAttributes)) return false;
      if (StorageModifier != other.StorageModifier) return false;
      if (Section != other.Section) return false;
      if (!object.Equals(TypeInfo, other.TypeInfo)) return false;
      if (!object.Equals(Initializer, other.Initializer)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override int GetHashCode() {
      int hash = 1;
      if (baseAttributes_ != null) hash ^= BaseAttributes.GetHashCode();
      if (StorageModifier != 0) hash ^= StorageModifier.GetHashCode();
      // Only non-zero int fields are mixed into the hash.
      if (Section != 0) hash ^= Section.GetHashCode();
      if (typeInfo_ != null) hash ^= TypeInfo.GetHashCode();
      if (initializer_ != null) hash ^= Initializer.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (baseAttributes_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseAttributes);
      }
      if (StorageModifier != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StorageModifier);
      }
      if (Section != 0) {
        // Tag 24 is (3 << 3) | 0, meaning field 3 written as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(Section);
      }
      if (typeInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(TypeInfo);
      }
      if (initializer_ != null) {
        // Tag 42 is (5 << 3) | 2, meaning field 5 written as a nested message.
        output.WriteRawTag(42);
        output.WriteMessage(Initializer);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public int CalculateSize() {
      // Mirrors InternalWriteTo; every tag fits in one byte, which accounts for each 1.
      int size = 0;
      if (baseAttributes_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseAttributes);
      }
      if (StorageModifier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StorageModifier);
      }
      if (Section != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Section);
      }
      if (typeInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TypeInfo);
      }
      if (initializer_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Initializer);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void MergeFrom(Variable other) {
      if (other == null) {
        return;
      }
      if (other.baseAttributes_ != null) {
        if (baseAttributes_ == null) {
          BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
        }
        BaseAttributes.MergeFrom(other.BaseAttributes);
      }
      if (other.StorageModifier != 0) {
        StorageModifier = other.StorageModifier;
      }
      // A source Section of 0 leaves this message's Section as it is.
      if (other.Section != 0) {
        Section = other.Section;
      }
      if (other.typeInfo_ != null) {
        if (typeInfo_ == null) {
          TypeInfo = new global::AX.Languages.Iec.Symbols.V1.TypeInfo();
        }
        TypeInfo.MergeFrom(other.TypeInfo);
      }
      if (other.initializer_ != null) {
        if (initializer_ == null) {
          Initializer = new global::AX.Languages.Iec.Symbols.V1.Initializer();
        }
        Initializer.MergeFrom(other.Initializer);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "3.13.0")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unhandled tags go to _unknownFields, as in FunctionSignature.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (baseAttributes_ == null) {
              BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
            }
            input.ReadMessage(BaseAttributes);
            break;
          }
          case 16: {
            StorageModifier = input.ReadInt32();
            break;
          }
          case 24: {
            // The last Section value read wins.
            Section = input.ReadInt32();
            break;
          }
          case 34: {
            if (typeInfo_ == null) {
              TypeInfo = new global::AX.Languages.Iec.Symbols.V1.TypeInfo();
            }
            input.ReadMessage(TypeInfo);
            break;
          }
          case 42: {
            // An empty Initializer is created only the first time, so repeated occurrences merge
            // into it.
            if (initializer_ == null) {
              Initializer = new global::AX.Languages.Iec.Symbols.V1.Initializer();
            }
            input.ReadMessage(Initializer);
            break;
          }
        }
      }
    }

  }

}

#endregion
