using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace AX.Languages.Iec.Symbols.V1 {

    public sealed class NamedValueDeclaration : pb::IMessage<NamedValueDeclaration>, pb::IBufferMessage {
    /// <summary>
    /// Shared by every caller; the factory lambda gives each parse a fresh, empty instance to fill
    /// through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<NamedValueDeclaration> _parser = new pb::MessageParser<NamedValueDeclaration>(() => new NamedValueDeclaration());
    /// <summary>
    /// Stays null until a tag with no matching case is read or merged in, so null simply means no
    /// unknown data; every use below checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<NamedValueDeclaration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by its position in the reflection descriptor's MessageTypes list,
      // so this index must stay in step with the order of messages in that list.
      get { return global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedValueDeclaration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedValueDeclaration(NamedValueDeclaration other) : this() {
      name_ = other.name_;
      initializer_ = other.initializer_ != null ? other.initializer_.Clone() : null;
      pragmas_ = other.pragmas_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedValueDeclaration Clone() {
      return new NamedValueDeclaration(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so code such as Name.Length in the writer and
    /// hash can read it without a null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Rejects null with an exception; the way to clear the name is to assign an empty string,
        // which the writer then skips.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "initializer" field.</summary>
    public const int InitializerFieldNumber = 2;
    /// <summary>
    /// Null means the initializer is absent; the getter returns null in that case rather than an
    /// empty Initializer.
    /// </summary>
    private Initializer initializer_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Initializer Initializer {
      get { return initializer_; }
      set {
        initializer_ = value;
      }
    }

    /// <summary>Field number for the "pragmas" field.</summary>
    public const int PragmasFieldNumber = 3;
    private readonly static pb::FieldCodec<global::AX.Languages.Iec.Symbols.V1.Pragma> _repeated_pragmas_codec
        = pb::FieldCodec.ForMessage(26, global::AX.Languages.Iec.Symbols.V1.Pragma.Parser);
    /// <summary>
    /// Readonly and exposed with no setter: callers change the contents with Add, Clear and similar
    /// calls, and never swap in a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Pragma> pragmas_ = new pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Pragma>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Pragma> Pragmas {
      get { return pragmas_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as NamedValueDeclaration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(NamedValueDeclaration other) {
      // Null never equals an instance; the reference check after this one only skips the field
      // comparisons when both sides are the same object.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (!object.Equals(Initializer, other.Initializer)) return false;
      if(!pragmas_.Equals(other.pragmas_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping the default name keeps the hash in line with Equals, because an unset name and an
      // empty one compare equal.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (initializer_ != null) hash ^= Initializer.GetHashCode();
      hash ^= pragmas_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, each only when set. The tag byte comes before
      // the length-prefixed payload.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (initializer_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Initializer);
      }
      pragmas_.WriteTo(ref output, _repeated_pragmas_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // One byte for the tag, plus a length varint and the UTF-8 bytes. For example, the name
        // "Motor" costs 1 + (1 + 5) = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (initializer_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Initializer);
      }
      size += pragmas_.CalculateSize(_repeated_pragmas_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(NamedValueDeclaration other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // An empty source name never overwrites a set one, so a merge cannot clear the name.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // The Initializer is merged field by field into the existing one, creating it first if
      // absent, rather than being replaced outright.
      if (other.initializer_ != null) {
        if (initializer_ == null) {
          Initializer = new Initializer();
        }
        Initializer.MergeFrom(other.Initializer);
      }
      pragmas_.Add(other.pragmas_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current message limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no case here, including known field numbers sent with an unexpected wire
            // type, are kept as unknown fields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the name tag appears more than once, the last value read wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            // A repeated initializer tag merges into the instance already present, matching the
            // behavior of MergeFrom(NamedValueDeclaration).
            if (initializer_ == null) {
              Initializer = new Initializer();
            }
            input.ReadMessage(Initializer);
            break;
          }
          case 26: {
            pragmas_.AddEntriesFrom(ref input, _repeated_pragmas_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
    /// Class Type Declaration
    /// </summary>
    public sealed class ClassTypeDeclaration : pb::IMessage<ClassTypeDeclaration>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ClassTypeDeclaration> _parser = new pb::MessageParser<ClassTypeDeclaration>(() => new ClassTypeDeclaration());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ClassTypeDeclaration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Same lookup as the other message, at the next position in the descriptor's MessageTypes
      // list.
      get { return global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClassTypeDeclaration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClassTypeDeclaration(ClassTypeDeclaration other) : this() {
      // Submessages and all three lists are cloned deeply; the bools and the int modifier are
      // copied by value.
      baseAttributes_ = other.baseAttributes_ != null ? other.baseAttributes_.Clone() : null;
      isFinal_ = other.isFinal_;
      isAbstract_ = other.isAbstract_;
      classModifier_ = other.classModifier_;
      extendedType_ = other.extendedType_ != null ? other.extendedType_.Clone() : null;
      implementedInterfaces_ = other.implementedInterfaces_.Clone();
      fields_ = other.fields_.Clone();
      methods_ = other.methods_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClassTypeDeclaration Clone() {
      return new ClassTypeDeclaration(this);
    }

    /// <summary>Field number for the "baseAttributes" field.</summary>
    public const int BaseAttributesFieldNumber = 1;
    private global::AX.Languages.Iec.Symbols.V1.BaseAttributes baseAttributes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::AX.Languages.Iec.Symbols.V1.BaseAttributes BaseAttributes {
      get { return baseAttributes_; }
      set {
        baseAttributes_ = value;
      }
    }

    /// <summary>Field number for the "isFinal" field.</summary>
    public const int IsFinalFieldNumber = 2;
    private bool isFinal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsFinal {
      get { return isFinal_; }
      set {
        isFinal_ = value;
      }
    }

    /// <summary>Field number for the "isAbstract" field.</summary>
    public const int IsAbstractFieldNumber = 3;
    private bool isAbstract_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsAbstract {
      get { return isAbstract_; }
      set {
        isAbstract_ = value;
      }
    }

    /// <summary>Field number for the "classModifier" field.</summary>
    public const int ClassModifierFieldNumber = 4;
    /// <summary>
    /// Kept as a plain int rather than an enum type, so any Int32 value can be set and survives a
    /// round trip.
    /// </summary>
    private int classModifier_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ClassModifier {
      get { return classModifier_; }
      set {
        classModifier_ = value;
      }
    }

    /// <summary>Field number for the "extendedType" field.</summary>
    public const int ExtendedTypeFieldNumber = 5;
    private global::AX.Languages.Iec.Symbols.V1.SymbolicRef extendedType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::AX.Languages.Iec.Symbols.V1.SymbolicRef ExtendedType {
      get { return extendedType_; }
      set {
        extendedType_ = value;
      }
    }

    /// <summary>Field number for the "implementedInterfaces" field.</summary>
    public const int ImplementedInterfacesFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2; fields and methods follow the same pattern with 58 and
    /// 66.
    /// </summary>
    private readonly static pb::FieldCodec<global::AX.Languages.Iec.Symbols.V1.SymbolicRef> _repeated_implementedInterfaces_codec
        = pb::FieldCodec.ForMessage(50, global::AX.Languages.Iec.Symbols.V1.SymbolicRef.Parser);
    private readonly pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.SymbolicRef> implementedInterfaces_ = new pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.SymbolicRef>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.SymbolicRef> ImplementedInterfaces {
      get { return implementedInterfaces_; }
    }

    /// <summary>Field number for the "fields" field.</summary>
    public const int FieldsFieldNumber = 7;
    private readonly static pb::FieldCodec<global::AX.Languages.Iec.Symbols.V1.Field> _repeated_fields_codec
        = pb::FieldCodec.ForMessage(58, global::AX.Languages.Iec.Symbols.V1.Field.Parser);
    private readonly pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Field> fields_ = new pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Field>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.Field> Fields {
      get { return fields_; }
    }

    /// <summary>Field number for the "methods" field.</summary>
    public const int MethodsFieldNumber = 8;
    private readonly static pb::FieldCodec<global::AX.Languages.Iec.Symbols.V1.FunctionSignature> _repeated_methods_codec
        = pb::FieldCodec.ForMessage(66, global::AX.Languages.Iec.Symbols.V1.FunctionSignature.Parser);
    private readonly pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.FunctionSignature> methods_ = new pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.FunctionSignature>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AX.Languages.Iec.Symbols.V1.FunctionSignature> Methods {
      get { return methods_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ClassTypeDeclaration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClassTypeDeclaration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Submessages are compared by value through object.Equals, which treats two nulls as equal
      // and null versus set as unequal.
      if (!object.Equals(BaseAttributes, other.BaseAttributes)) return false;
      if (IsFinal != other.IsFinal) return false;
      if (IsAbstract != other.IsAbstract) return false;
      // Lists are compared element by element in order, so the same interfaces in a different
      // order make the messages unequal.
      if (ClassModifier != other.ClassModifier) return false;
      if (!object.Equals(ExtendedType, other.ExtendedType)) return false;
      if(!implementedInterfaces_.Equals(other.implementedInterfaces_)) return false;
      if(!fields_.Equals(other.fields_)) return false;
      if(!methods_.Equals(other.methods_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (baseAttributes_ != null) hash ^= BaseAttributes.GetHashCode();
      // Default values are skipped so that unset and explicitly false or zero hash alike, matching
      // Equals.
      if (IsFinal != false) hash ^= IsFinal.GetHashCode();
      if (IsAbstract != false) hash ^= IsAbstract.GetHashCode();
      if (ClassModifier != 0) hash ^= ClassModifier.GetHashCode();
      if (extendedType_ != null) hash ^= ExtendedType.GetHashCode();
      hash ^= implementedInterfaces_.GetHashCode();
      hash ^= fields_.GetHashCode();
      hash ^= methods_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (baseAttributes_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseAttributes);
      }
      // Bools use varint wire type 0: tag 16 is (2<<3)|0 and tag 24 is (3<<3)|0. Only true is
      // written.
      if (IsFinal != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsFinal);
      }
      if (IsAbstract != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAbstract);
      }
      // Tag 32 is (4<<3)|0. A modifier of 0 is not written and reads back as 0.
      if (ClassModifier != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ClassModifier);
      }
      if (extendedType_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ExtendedType);
      }
      // The repeated fields come after the single fields, in field-number order: interfaces, then
      // fields, then methods.
      implementedInterfaces_.WriteTo(ref output, _repeated_implementedInterfaces_codec);
      fields_.WriteTo(ref output, _repeated_fields_codec);
      methods_.WriteTo(ref output, _repeated_methods_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (baseAttributes_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseAttributes);
      }
      if (IsFinal != false) {
        // One tag byte plus one byte, since a true bool always encodes as a single varint byte.
        size += 1 + 1;
      }
      if (IsAbstract != false) {
        size += 1 + 1;
      }
      if (ClassModifier != 0) {
        // For example, a modifier of 3 costs 1 + 1 = 2 bytes. A negative int32 is sign-extended
        // and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassModifier);
      }
      if (extendedType_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExtendedType);
      }
      size += implementedInterfaces_.CalculateSize(_repeated_implementedInterfaces_codec);
      size += fields_.CalculateSize(_repeated_fields_codec);
      size += methods_.CalculateSize(_repeated_methods_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClassTypeDeclaration other) {
      if (other == null) {
        return;
      }
      if (other.baseAttributes_ != null) {
        if (baseAttributes_ == null) {
          BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
        }
        BaseAttributes.MergeFrom(other.BaseAttributes);
      }
      // A false source flag cannot reset a true target, because only true values are copied.
      if (other.IsFinal != false) {
        IsFinal = other.IsFinal;
      }
      if (other.IsAbstract != false) {
        IsAbstract = other.IsAbstract;
      }
      // In the same way, a source modifier of 0 leaves the target's modifier unchanged.
      if (other.ClassModifier != 0) {
        ClassModifier = other.ClassModifier;
      }
      if (other.extendedType_ != null) {
        if (extendedType_ == null) {
          ExtendedType = new global::AX.Languages.Iec.Symbols.V1.SymbolicRef();
        }
        ExtendedType.MergeFrom(other.ExtendedType);
      }
      // All three lists are appended, in this order, with no check for duplicates.
      implementedInterfaces_.Add(other.implementedInterfaces_);
      fields_.Add(other.fields_);
      methods_.Add(other.methods_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated baseAttributes tag merges into the existing instance rather than replacing
          // it.
          case 10: {
            if (baseAttributes_ == null) {
              BaseAttributes = new global::AX.Languages.Iec.Symbols.V1.BaseAttributes();
            }
            input.ReadMessage(BaseAttributes);
            break;
          }
          case 16: {
            // ReadBool treats any nonzero varint as true; a later occurrence of the same tag
            // overwrites an earlier one.
            IsFinal = input.ReadBool();
            break;
          }
          case 24: {
            IsAbstract = input.ReadBool();
            break;
          }
          case 32: {
            // Read as a signed 32-bit varint, which matches WriteInt32 in InternalWriteTo.
            ClassModifier = input.ReadInt32();
            break;
          }
          case 42: {
            // Created on first sight and then merged into, so split occurrences of tag 42 combine
            // into one SymbolicRef.
            if (extendedType_ == null) {
              ExtendedType = new global::AX.Languages.Iec.Symbols.V1.SymbolicRef();
            }
            input.ReadMessage(ExtendedType);
            break;
          }
          case 50: {
            // Each occurrence appends one SymbolicRef; tags 58 and 66 below do the same for fields
            // and methods.
            implementedInterfaces_.AddEntriesFrom(ref input, _repeated_implementedInterfaces_codec);
            break;
          }
          case 58: {
            fields_.AddEntriesFrom(ref input, _repeated_fields_codec);
            break;
          }
          case 66: {
            methods_.AddEntriesFrom(ref input, _repeated_methods_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
