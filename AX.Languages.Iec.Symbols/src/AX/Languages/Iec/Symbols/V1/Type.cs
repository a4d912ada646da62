/*
 * Represents one IEC type declaration as a protobuf message whose single oneof, kind, holds at
 * most one of eight declaration messages. The value lives in kind_ and its case in kindCase_;
 * every typed property reads through both, and every setter and ClearKind replaces both together.
 * Copying, equality, hashing, sizing, writing and parsing all branch on kindCase_, touching only
 * the active member plus any unknown fields kept from the wire. BaseAttributes and As<T> let
 * callers reach the active member without a switch of their own.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Languages.Iec.Symbols.V1 {

  /// <summary>
  /// Types
  /// </summary>
  public sealed class Type : pb::IMessage<Type>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty Type for each parse, which InternalMergeFrom then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<Type> _parser = new pb::MessageParser<Type>(() => new Type());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle, so WriteTo and
    /// CalculateSize emit them again and Equals compares them. It stays null until such a field is
    /// parsed or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Type> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type of the Iec.Symbols.Types descriptor, so this index must match
      // this message's position in that file.
      get { return global::AX.Languages.Iec.Symbols.V1.IecSymbolsTypesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Type() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Type(Type other) : this() {
      // Copies only the member named by other's case, assigning a Clone of it rather than the same
      // instance. When other's case is None nothing is assigned, and the copy keeps KindCase None.
      switch (other.KindCase) {
        case KindOneofCase.StructType:
          StructType = other.StructType.Clone();
          break;
        case KindOneofCase.ArrayType:
          ArrayType = other.ArrayType.Clone();
          break;
        case KindOneofCase.NamedValueType:
          NamedValueType = other.NamedValueType.Clone();
          break;
        case KindOneofCase.ReferenceType:
          ReferenceType = other.ReferenceType.Clone();
          break;
        case KindOneofCase.ClassType:
          ClassType = other.ClassType.Clone();
          break;
        case KindOneofCase.InterfaceType:
          InterfaceType = other.InterfaceType.Clone();
          break;
        case KindOneofCase.EnumType:
          EnumType = other.EnumType.Clone();
          break;
        case KindOneofCase.FunctionBlockType:
          FunctionBlockType = other.FunctionBlockType.Clone();
          break;
      }

      // Unknown fields travel with the copy, so it writes the same unparsed fields as other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Type Clone() {
      return new Type(this);
    }

    /// <summary>Field number for the "StructType" field.</summary>
    public const int StructTypeFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StructTypeDeclaration StructType {
      // Returns null unless StructType is the active case, even when kind_ holds another member.
      // Reading an inactive property therefore never hits a failed cast.
      get { return kindCase_ == KindOneofCase.StructType ? (StructTypeDeclaration) kind_ : null; }
      set {
        // Assigning null here clears whatever member is active. For example, if ArrayType is set
        // and StructType = null runs, kind_ becomes null and KindCase drops to None. A non-null
        // value replaces any other member.
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.StructType;
      }
    }

    /// <summary>Field number for the "ArrayType" field.</summary>
    public const int ArrayTypeFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ArrayTypeDeclaration ArrayType {
      get { return kindCase_ == KindOneofCase.ArrayType ? (ArrayTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.ArrayType;
      }
    }

    /// <summary>Field number for the "NamedValueType" field.</summary>
    public const int NamedValueTypeFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NamedValueTypeDeclaration NamedValueType {
      get { return kindCase_ == KindOneofCase.NamedValueType ? (NamedValueTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.NamedValueType;
      }
    }

    /// <summary>Field number for the "ReferenceType" field.</summary>
    public const int ReferenceTypeFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ReferenceTypeDeclaration ReferenceType {
      get { return kindCase_ == KindOneofCase.ReferenceType ? (ReferenceTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.ReferenceType;
      }
    }

    /// <summary>Field number for the "ClassType" field.</summary>
    public const int ClassTypeFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClassTypeDeclaration ClassType {
      get { return kindCase_ == KindOneofCase.ClassType ? (ClassTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.ClassType;
      }
    }

    /// <summary>Field number for the "InterfaceType" field.</summary>
    public const int InterfaceTypeFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InterfaceTypeDeclaration InterfaceType {
      get { return kindCase_ == KindOneofCase.InterfaceType ? (InterfaceTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.InterfaceType;
      }
    }

    /// <summary>Field number for the "EnumType" field.</summary>
    public const int EnumTypeFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public EnumTypeDeclaration EnumType {
      get { return kindCase_ == KindOneofCase.EnumType ? (EnumTypeDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.EnumType;
      }
    }

    /// <summary>Field number for the "FunctionBlockType" field.</summary>
    public const int FunctionBlockTypeFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FunctionBlockDeclaration FunctionBlockType {
      // Same rule as the other setters: kind_ is overwritten whatever case was active before, so
      // at most one member survives.
      get { return kindCase_ == KindOneofCase.FunctionBlockType ? (FunctionBlockDeclaration) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.FunctionBlockType;
      }
    }

    /// <summary>
    /// Holds the active member of the kind oneof as object. It is only meaningful together with
    /// kindCase_, which each getter checks before casting.
    /// </summary>
    private object kind_;
    /// <summary>Enum of possible cases for the "kind" oneof.</summary>
    public enum KindOneofCase {
      /// <summary>
      /// None means no member is set. The other values equal the proto field numbers 1 to 8, and
      /// GetHashCode folds them into the hash.
      /// </summary>
      None = 0,
      StructType = 1,
      ArrayType = 2,
      NamedValueType = 3,
      ReferenceType = 4,
      ClassType = 5,
      InterfaceType = 6,
      EnumType = 7,
      FunctionBlockType = 8,
    }
    /// <summary>
    /// Defaults to None, so a new Type has no member and BaseAttributes throws until one is set.
    /// </summary>
    private KindOneofCase kindCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public KindOneofCase KindCase {
      get { return kindCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearKind() {
      // Resets the case and drops the old member together, keeping the pair consistent.
      kindCase_ = KindOneofCase.None;
      kind_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Casts with as, so a null or non-Type argument becomes null and the typed overload returns
      // false.
      return Equals(other as Type);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Type other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive getters return null, so these eight checks effectively compare only the active
      // members. object.Equals treats two nulls as equal and otherwise calls the member's own
      // Equals.
      if (!object.Equals(StructType, other.StructType)) return false;
      if (!object.Equals(ArrayType, other.ArrayType)) return false;
      if (!object.Equals(NamedValueType, other.NamedValueType)) return false;
      if (!object.Equals(ReferenceType, other.ReferenceType)) return false;
      if (!object.Equals(ClassType, other.ClassType)) return false;
      if (!object.Equals(InterfaceType, other.InterfaceType)) return false;
      if (!object.Equals(EnumType, other.EnumType)) return false;
      if (!object.Equals(FunctionBlockType, other.FunctionBlockType)) return false;
      if (KindCase != other.KindCase) return false;
      // This resolves to the static object.Equals, so two null sets count as equal. Two Types with
      // the same member but different unknown fields are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the active member's hash, then the case number. For example,
      // with StructType set (case 1), member hash h and no unknown fields, hash = 1 ^ h ^ 1 = h;
      // an empty Type hashes to 1 ^ 0 = 1.
      int hash = 1;
      if (kindCase_ == KindOneofCase.StructType) hash ^= StructType.GetHashCode();
      if (kindCase_ == KindOneofCase.ArrayType) hash ^= ArrayType.GetHashCode();
      if (kindCase_ == KindOneofCase.NamedValueType) hash ^= NamedValueType.GetHashCode();
      if (kindCase_ == KindOneofCase.ReferenceType) hash ^= ReferenceType.GetHashCode();
      if (kindCase_ == KindOneofCase.ClassType) hash ^= ClassType.GetHashCode();
      if (kindCase_ == KindOneofCase.InterfaceType) hash ^= InterfaceType.GetHashCode();
      if (kindCase_ == KindOneofCase.EnumType) hash ^= EnumType.GetHashCode();
      if (kindCase_ == KindOneofCase.FunctionBlockType) hash ^= FunctionBlockType.GetHashCode();
      hash ^= (int) kindCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the library, which calls InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes only the active member. Each raw tag is the field number shifted left three bits
      // plus wire type 2 (length-delimited): field 1 gives 1 << 3 | 2 = 10, and field 8 gives 8 <<
      // 3 | 2 = 66.
      if (kindCase_ == KindOneofCase.StructType) {
        output.WriteRawTag(10);
        output.WriteMessage(StructType);
      }
      if (kindCase_ == KindOneofCase.ArrayType) {
        output.WriteRawTag(18);
        output.WriteMessage(ArrayType);
      }
      if (kindCase_ == KindOneofCase.NamedValueType) {
        output.WriteRawTag(26);
        output.WriteMessage(NamedValueType);
      }
      if (kindCase_ == KindOneofCase.ReferenceType) {
        output.WriteRawTag(34);
        output.WriteMessage(ReferenceType);
      }
      if (kindCase_ == KindOneofCase.ClassType) {
        output.WriteRawTag(42);
        output.WriteMessage(ClassType);
      }
      if (kindCase_ == KindOneofCase.InterfaceType) {
        output.WriteRawTag(50);
        output.WriteMessage(InterfaceType);
      }
      if (kindCase_ == KindOneofCase.EnumType) {
        output.WriteRawTag(58);
        output.WriteMessage(EnumType);
      }
      if (kindCase_ == KindOneofCase.FunctionBlockType) {
        output.WriteRawTag(66);
        output.WriteMessage(FunctionBlockType);
      }
      // Unknown fields are written last, after the known member.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree with what InternalWriteTo emits, because an enclosing message writes this size
      // as the length prefix before these bytes.
      int size = 0;
      if (kindCase_ == KindOneofCase.StructType) {
        // The 1 is the tag byte: every tag here (10 to 66) is below 128, so its varint fits in one
        // byte. ComputeMessageSize adds the member's length prefix to its body size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StructType);
      }
      if (kindCase_ == KindOneofCase.ArrayType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArrayType);
      }
      if (kindCase_ == KindOneofCase.NamedValueType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NamedValueType);
      }
      if (kindCase_ == KindOneofCase.ReferenceType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReferenceType);
      }
      if (kindCase_ == KindOneofCase.ClassType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClassType);
      }
      if (kindCase_ == KindOneofCase.InterfaceType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceType);
      }
      if (kindCase_ == KindOneofCase.EnumType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnumType);
      }
      if (kindCase_ == KindOneofCase.FunctionBlockType) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FunctionBlockType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Type other) {
      // Merging null returns without change rather than throwing.
      if (other == null) {
        return;
      }
      // If other's case matches this one, the members merge field by field. If it differs, a fresh
      // member replaces the active one and KindCase switches to other's case. When other has None,
      // only unknown fields are merged.
      switch (other.KindCase) {
        case KindOneofCase.StructType:
          // The getter is null both when nothing is set and when another case is active. Creating
          // a new member here therefore also discards a different active member.
          if (StructType == null) {
            StructType = new global::AX.Languages.Iec.Symbols.V1.StructTypeDeclaration();
          }
          StructType.MergeFrom(other.StructType);
          break;
        case KindOneofCase.ArrayType:
          if (ArrayType == null) {
            ArrayType = new global::AX.Languages.Iec.Symbols.V1.ArrayTypeDeclaration();
          }
          ArrayType.MergeFrom(other.ArrayType);
          break;
        case KindOneofCase.NamedValueType:
          if (NamedValueType == null) {
            NamedValueType = new global::AX.Languages.Iec.Symbols.V1.NamedValueTypeDeclaration();
          }
          NamedValueType.MergeFrom(other.NamedValueType);
          break;
        case KindOneofCase.ReferenceType:
          if (ReferenceType == null) {
            ReferenceType = new global::AX.Languages.Iec.Symbols.V1.ReferenceTypeDeclaration();
          }
          ReferenceType.MergeFrom(other.ReferenceType);
          break;
        case KindOneofCase.ClassType:
          if (ClassType == null) {
            ClassType = new global::AX.Languages.Iec.Symbols.V1.ClassTypeDeclaration();
          }
          ClassType.MergeFrom(other.ClassType);
          break;
        case KindOneofCase.InterfaceType:
          if (InterfaceType == null) {
            InterfaceType = new global::AX.Languages.Iec.Symbols.V1.InterfaceTypeDeclaration();
          }
          InterfaceType.MergeFrom(other.InterfaceType);
          break;
        case KindOneofCase.EnumType:
          if (EnumType == null) {
            EnumType = new global::AX.Languages.Iec.Symbols.V1.EnumTypeDeclaration();
          }
          EnumType.MergeFrom(other.EnumType);
          break;
        case KindOneofCase.FunctionBlockType:
          if (FunctionBlockType == null) {
            FunctionBlockType = new global::AX.Languages.Iec.Symbols.V1.FunctionBlockDeclaration();
          }
          FunctionBlockType.MergeFrom(other.FunctionBlockType);
          break;
      }

      // Unknown fields from both sides are combined, whatever happened to the oneof above.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through the library's buffered path, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Parsing merges into whatever
      // this instance already holds rather than starting from empty.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unlisted tag is stored as an unknown field instead of failing. This includes a
            // known field number arriving with a different wire type, such as tag 8 for field 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A fresh builder is used each time. If StructType is already active, its content is
            // merged in first, so a repeated field 1 on the wire combines with the earlier value,
            // while a different oneof field replaces it.
            global::AX.Languages.Iec.Symbols.V1.StructTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.StructTypeDeclaration();
            if (kindCase_ == KindOneofCase.StructType) {
              subBuilder.MergeFrom(StructType);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter also switches kindCase_, dropping any member read
            // earlier for another field.
            StructType = subBuilder;
            break;
          }
          case 18: {
            global::AX.Languages.Iec.Symbols.V1.ArrayTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.ArrayTypeDeclaration();
            if (kindCase_ == KindOneofCase.ArrayType) {
              subBuilder.MergeFrom(ArrayType);
            }
            input.ReadMessage(subBuilder);
            ArrayType = subBuilder;
            break;
          }
          case 26: {
            global::AX.Languages.Iec.Symbols.V1.NamedValueTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.NamedValueTypeDeclaration();
            if (kindCase_ == KindOneofCase.NamedValueType) {
              subBuilder.MergeFrom(NamedValueType);
            }
            input.ReadMessage(subBuilder);
            NamedValueType = subBuilder;
            break;
          }
          case 34: {
            global::AX.Languages.Iec.Symbols.V1.ReferenceTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.ReferenceTypeDeclaration();
            if (kindCase_ == KindOneofCase.ReferenceType) {
              subBuilder.MergeFrom(ReferenceType);
            }
            input.ReadMessage(subBuilder);
            ReferenceType = subBuilder;
            break;
          }
          case 42: {
            global::AX.Languages.Iec.Symbols.V1.ClassTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.ClassTypeDeclaration();
            if (kindCase_ == KindOneofCase.ClassType) {
              subBuilder.MergeFrom(ClassType);
            }
            input.ReadMessage(subBuilder);
            ClassType = subBuilder;
            break;
          }
          case 50: {
            global::AX.Languages.Iec.Symbols.V1.InterfaceTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.InterfaceTypeDeclaration();
            if (kindCase_ == KindOneofCase.InterfaceType) {
              subBuilder.MergeFrom(InterfaceType);
            }
            input.ReadMessage(subBuilder);
            InterfaceType = subBuilder;
            break;
          }
          case 58: {
            global::AX.Languages.Iec.Symbols.V1.EnumTypeDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.EnumTypeDeclaration();
            if (kindCase_ == KindOneofCase.EnumType) {
              subBuilder.MergeFrom(EnumType);
            }
            input.ReadMessage(subBuilder);
            EnumType = subBuilder;
            break;
          }
          case 66: {
            global::AX.Languages.Iec.Symbols.V1.FunctionBlockDeclaration subBuilder = new global::AX.Languages.Iec.Symbols.V1.FunctionBlockDeclaration();
            if (kindCase_ == KindOneofCase.FunctionBlockType) {
              subBuilder.MergeFrom(FunctionBlockType);
            }
            input.ReadMessage(subBuilder);
            FunctionBlockType = subBuilder;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Try to provide the most concrete base attributes this type is based on
    /// </summary>
    public BaseAttributes BaseAttributes {
      // Forwards to the active member's own BaseAttributes property, whichever of the eight kinds
      // is set.
      get {
        switch (KindCase) {
          case KindOneofCase.StructType:
            return StructType.BaseAttributes;
          case KindOneofCase.ArrayType:
            return ArrayType.BaseAttributes;
          case KindOneofCase.NamedValueType:
            return NamedValueType.BaseAttributes;
          case KindOneofCase.ReferenceType:
            return ReferenceType.BaseAttributes;
          case KindOneofCase.ClassType:
            return ClassType.BaseAttributes;
          case KindOneofCase.InterfaceType:
            return InterfaceType.BaseAttributes;
          case KindOneofCase.EnumType:
            return EnumType.BaseAttributes;
          case KindOneofCase.FunctionBlockType:
            return FunctionBlockType.BaseAttributes;
          default:
            // Reached only when KindCase is None, since the cases above cover every other named
            // value. Callers must set a member before reading this.
            throw new System.InvalidOperationException(string.Format("Unknown type kind {0}", KindCase));
        }
      }
    }

    /// <summary>
    /// Cast to specified `T`, or null if invalid.
    /// </summary>
    public T As<T>() where T : class, pb::IMessage<T>
    {
      // Compares T by exact type, so a base class or interface of a declaration type matches none
      // of the branches below.
      var type = typeof(T);

      if (type == typeof(StructTypeDeclaration)) {
        // Yields null when another case is active, because the getter returns null then. The as
        // cast itself cannot fail, since T is exactly the property type here.
        return StructType as T;
      } else if (type == typeof(ArrayTypeDeclaration)) {
        return ArrayType as T;
      } else if (type == typeof(NamedValueTypeDeclaration)) {
        return NamedValueType as T;
      } else if (type == typeof(ReferenceTypeDeclaration)) {
        return ReferenceType as T;
      } else if (type == typeof(ClassTypeDeclaration)) {
        return ClassType as T;
      } else if (type == typeof(InterfaceTypeDeclaration)) {
        return InterfaceType as T;
      } else if (type == typeof(EnumTypeDeclaration)) {
        return EnumType as T;
      } else if (type == typeof(FunctionBlockDeclaration)) {
        return FunctionBlockType as T;
      } else {
        // Any other message type, including Type itself, gives null.
        return null;
      }
    }

  }

}

#endregion Designer generated code
