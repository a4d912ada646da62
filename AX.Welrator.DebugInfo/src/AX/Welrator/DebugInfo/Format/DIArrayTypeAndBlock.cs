/*
 * Defines two Protocol Buffers message classes, DIArrayType with its nested DISubrange, and
 * DIBlock with its nested BlockType enum. Each class keeps its values in private backing fields.
 * Equality, hashing, size calculation, writing and merging all apply the same presence tests, so
 * these five stay consistent with each other. Writing goes from WriteTo through the library into
 * InternalWriteTo, which emits fields in ascending field-number order. Parsing goes from Parser or
 * MergeFrom through InternalMergeFrom, which dispatches on wire tags and keeps unrecognized
 * fields. CalculateSize must agree byte for byte with InternalWriteTo, because the library uses it
 * for the length prefixes of nested messages.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Welrator.DebugInfo.Format {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class DIArrayType : pb::IMessage<DIArrayType>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory makes an empty DIArrayType and merges the input into it. Fields
  /// missing from the input keep their defaults: null messages, empty name, zero bit size and no
  /// dimensions.
  /// </summary>
  private static readonly pb::MessageParser<DIArrayType> _parser = new pb::MessageParser<DIArrayType>(() => new DIArrayType());
  /// <summary>
  /// Holds fields whose tags this class does not recognize. It stays null until one is read, and it
  /// is written after the known fields so such data survives a read-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DIArrayType> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks entry 13 of the message types in the DebugInfoV0Reflection file descriptor. The index
    // is positional, so it must stay in step with the order of message types in that descriptor.
    get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIArrayType() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIArrayType(DIArrayType other) : this() {
    // Deep copy: each nested message is cloned so later edits to the copy do not reach the source,
    // and a null reference stays null. The name string is shared, which is harmless because
    // strings are immutable.
    id_ = other.id_ != null ? other.id_.Clone() : null;
    name_ = other.name_;
    bitSize_ = other.bitSize_;
    elementaryType_ = other.elementaryType_ != null ? other.elementaryType_.Clone() : null;
    // Copies the subrange list into a new list, so adding or removing dimensions on the copy
    // leaves the source list unchanged.
    dimensions_ = other.dimensions_.Clone();
    scope_ = other.scope_ != null ? other.scope_.Clone() : null;
    location_ = other.location_ != null ? other.location_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIArrayType Clone() {
    return new DIArrayType(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Null means the id is absent. The getter returns null rather than an empty Ref, so callers must
  /// check before use.
  /// </summary>
  private global::AX.Welrator.DebugInfo.Format.Ref id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.Ref Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string and can never become null, because the setter throws
  /// ArgumentNullException on null. An empty name counts as absent and is not written.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "bit_size" field.</summary>
  public const int BitSizeFieldNumber = 3;
  /// <summary>
  /// Zero counts as unset: it is neither written nor taken over by MergeFrom, so a merge cannot
  /// bring the bit size back to zero.
  /// </summary>
  private uint bitSize_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint BitSize {
    get { return bitSize_; }
    set {
      bitSize_ = value;
    }
  }

  /// <summary>Field number for the "elementary_type" field.</summary>
  public const int ElementaryTypeFieldNumber = 4;
  private global::AX.Welrator.DebugInfo.Format.Ref elementaryType_;
  /// <summary>
  ///*
  /// Type of array elements
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.Ref ElementaryType {
    get { return elementaryType_; }
    set {
      elementaryType_ = value;
    }
  }

  /// <summary>Field number for the "dimensions" field.</summary>
  public const int DimensionsFieldNumber = 5;
  /// <summary>
  /// Codec for the repeated subranges with wire tag 42, which is field 5 shifted left by three bits
  /// (40) plus wire type 2 for length-delimited data. Each element is written as its own tag,
  /// length and body.
  /// </summary>
  private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIArrayType.Types.DISubrange> _repeated_dimensions_codec
      = pb::FieldCodec.ForMessage(42, global::AX.Welrator.DebugInfo.Format.DIArrayType.Types.DISubrange.Parser);
  /// <summary>
  /// Readonly and never null. Callers change dimensions by editing this list in place, since the
  /// Dimensions property has no setter.
  /// </summary>
  private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType.Types.DISubrange> dimensions_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType.Types.DISubrange>();
  /// <summary>
  ///*
  /// Lowerbounds, upperbounds of any dimension.
  /// Can not be mixed with MD-array
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIArrayType.Types.DISubrange> Dimensions {
    get { return dimensions_; }
  }

  /// <summary>Field number for the "scope" field.</summary>
  public const int ScopeFieldNumber = 6;
  private global::AX.Welrator.DebugInfo.Format.Ref scope_;
  /// <summary>
  ///*
  /// !< Lexical scope
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.Ref Scope {
    get { return scope_; }
    set {
      scope_ = value;
    }
  }

  /// <summary>Field number for the "location" field.</summary>
  public const int LocationFieldNumber = 7;
  /// <summary>
  /// Unlike the Ref fields, the location is a DISourceLocation message; null means absent.
  /// </summary>
  private global::AX.Welrator.DebugInfo.Format.DISourceLocation location_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.DISourceLocation Location {
    get { return location_; }
    set {
      location_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast turns null, or an object of another type, into null, which the typed overload
    // then reports as unequal.
    return Equals(other as DIArrayType);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DIArrayType other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise calls the nested message's own Equals,
    // so both presence and content are compared.
    if (!object.Equals(Id, other.Id)) return false;
    if (Name != other.Name) return false;
    if (BitSize != other.BitSize) return false;
    if (!object.Equals(ElementaryType, other.ElementaryType)) return false;
    // List equality compares the count and then each element in order, so the same subranges in a
    // different order make two arrays unequal.
    if(!dimensions_.Equals(other.dimensions_)) return false;
    if (!object.Equals(Scope, other.Scope)) return false;
    if (!object.Equals(Location, other.Location)) return false;
    // Unknown fields take part as well, so two arrays with identical known fields but different
    // unrecognized data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each field that differs from its default, using the same tests as
    // writing.
    int hash = 1;
    if (id_ != null) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (BitSize != 0) hash ^= BitSize.GetHashCode();
    if (elementaryType_ != null) hash ^= ElementaryType.GetHashCode();
    // The dimension list is always XORed in and its hash depends on the elements, so editing a
    // subrange after the array is used as a dictionary key changes its hash.
    hash ^= dimensions_.GetHashCode();
    if (scope_ != null) hash ^= Scope.GetHashCode();
    if (location_ != null) hash ^= Location.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces the library's JSON diagnostic form, meant for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the library, which calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each field is written only when it differs from its default. A raw tag byte is the field
    // number times eight plus the wire type, so 10 is field 1 as a length-delimited message.
    if (id_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Id);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    // Tag 24 is field 3 with wire type 0, a varint, so a bit size of 32 is written as the two
    // bytes 24 and 32.
    if (BitSize != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(BitSize);
    }
    if (elementaryType_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(ElementaryType);
    }
    // Writes every subrange under the codec's tag 42; an empty list writes nothing.
    dimensions_.WriteTo(ref output, _repeated_dimensions_codec);
    if (scope_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Scope);
    }
    if (location_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Location);
    }
    // Unknown fields always come last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Each present field costs one tag byte, which is enough because every field number here is at
    // most 15, plus its encoded value. A five-character ASCII name, for example, adds 1 + 1 + 5 =
    // 7 bytes.
    int size = 0;
    if (id_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (BitSize != 0) {
      // A varint grows with its value: a BitSize of 64 adds 1 + 1 = 2 bytes, while 300 needs two
      // varint bytes and adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BitSize);
    }
    if (elementaryType_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ElementaryType);
    }
    // For each subrange this counts the tag, the length prefix and the body size.
    size += dimensions_.CalculateSize(_repeated_dimensions_codec);
    if (scope_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scope);
    }
    if (location_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Location);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DIArrayType other) {
    // Merging null changes nothing.
    if (other == null) {
      return;
    }
    // A present nested message is merged field by field into the existing one, and an empty target
    // is created first when this side has none. Fields set here but unset in other therefore
    // survive.
    if (other.id_ != null) {
      if (id_ == null) {
        Id = new global::AX.Welrator.DebugInfo.Format.Ref();
      }
      Id.MergeFrom(other.Id);
    }
    // Scalars are taken only when other holds a non-default value, so merging cannot clear the
    // name to empty or the bit size to zero.
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.BitSize != 0) {
      BitSize = other.BitSize;
    }
    if (other.elementaryType_ != null) {
      if (elementaryType_ == null) {
        ElementaryType = new global::AX.Welrator.DebugInfo.Format.Ref();
      }
      ElementaryType.MergeFrom(other.ElementaryType);
    }
    // Subranges are appended rather than replaced: merging an array with 1 dimension into one with
    // 2 gives 3.
    dimensions_.Add(other.dimensions_);
    if (other.scope_ != null) {
      if (scope_ == null) {
        Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
      }
      Scope.MergeFrom(other.Scope);
    }
    if (other.location_ != null) {
      if (location_ == null) {
        Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
      }
      Location.MergeFrom(other.Location);
    }
    // UnknownFieldSet.MergeFrom returns the combined set, which may be a new object, so the result
    // is assigned back.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to the library, which calls InternalMergeFrom. Parsed data is merged into the
    // existing values and does not clear them.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    // Reads tags until ReadTag returns 0, which marks the end of the message or input. Each case
    // matches the whole tag, field number and wire type together. A known field number that
    // arrives with another wire type therefore falls to default and is kept as unknown.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are stored rather than skipped, so WriteTo and Equals still see
            // them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A second occurrence of a singular message field merges into the instance built by
            // the first one instead of replacing it.
            if (id_ == null) {
              Id = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Id);
            break;
          }
          case 18: {
            // For scalar fields the last occurrence in the input wins.
            Name = input.ReadString();
            break;
          }
          case 24: {
            BitSize = input.ReadUInt32();
            break;
          }
          case 34: {
            if (elementaryType_ == null) {
              ElementaryType = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(ElementaryType);
            break;
          }
          case 42: {
            // Each tag 42 occurrence appends one parsed subrange, in input order.
            dimensions_.AddEntriesFrom(ref input, _repeated_dimensions_codec);
            break;
          }
          case 50: {
            if (scope_ == null) {
              Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Scope);
            break;
          }
          case 58: {
            if (location_ == null) {
              Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
            }
            input.ReadMessage(Location);
            break;
          }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the DIArrayType message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DISubrange : pb::IMessage<DISubrange>, pb::IBufferMessage {
      /// <summary>
      /// Parser for the nested subrange; any bound missing from the input reads as 0.
      /// </summary>
      private static readonly pb::MessageParser<DISubrange> _parser = new pb::MessageParser<DISubrange>(() => new DISubrange());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<DISubrange> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Found as the first nested type of the DIArrayType descriptor, not in the file's
        // top-level list.
        get { return global::AX.Welrator.DebugInfo.Format.DIArrayType.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DISubrange() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DISubrange(DISubrange other) : this() {
        // Both bounds are plain ints, so copying them gives a fully independent subrange.
        lower_ = other.lower_;
        upper_ = other.upper_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DISubrange Clone() {
        return new DISubrange(this);
      }

      /// <summary>Field number for the "lower" field.</summary>
      public const int LowerFieldNumber = 2;
      /// <summary>
      /// Stored as int32. Nothing in this class ties Lower to Upper, so any pair of values is
      /// accepted as given.
      /// </summary>
      private int lower_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Lower {
        get { return lower_; }
        set {
          lower_ = value;
        }
      }

      /// <summary>Field number for the "upper" field.</summary>
      public const int UpperFieldNumber = 3;
      private int upper_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Upper {
        get { return upper_; }
        set {
          upper_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as DISubrange);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(DISubrange other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares both bounds and then the unknown fields, so 1..10 equals 1..10 but 0..10 does
        // not equal 1..10.
        if (Lower != other.Lower) return false;
        if (Upper != other.Upper) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        // Zero bounds are skipped, so the subrange 0..0 with no unknown fields hashes to 1.
        if (Lower != 0) hash ^= Lower.GetHashCode();
        if (Upper != 0) hash ^= Upper.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // A zero bound is omitted, so the subrange 0..9 encodes as just tag 24 and the byte 9, two
        // bytes in all.
        if (Lower != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Lower);
        }
        if (Upper != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Upper);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (Lower != 0) {
          // Int32 values use plain varints, so a negative bound is sign-extended to ten bytes.
          // Lower = -1 costs 1 + 10 = 11 bytes, while Lower = 1 costs 2.
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lower);
        }
        if (Upper != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Upper);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(DISubrange other) {
        if (other == null) {
          return;
        }
        // Only non-zero bounds are taken from other, so a merge cannot reset a bound to 0.
        if (other.Lower != 0) {
          Lower = other.Lower;
        }
        if (other.Upper != 0) {
          Upper = other.Upper;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // Tag 16 is field 2 and tag 24 is field 3, both varints; any other tag is kept as an
        // unknown field.
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 16: {
              // ReadInt32 cuts the varint to 32 bits, which restores negative values that were
              // written sign-extended.
              Lower = input.ReadInt32();
              break;
            }
            case 24: {
              Upper = input.ReadInt32();
              break;
            }
        }
      }
      }

    }

  }
  #endregion

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class DIBlock : pb::IMessage<DIBlock>, pb::IBufferMessage {
  /// <summary>
  /// Parser for DIBlock. A block read without any tags gets BlockNr 0, type Ob, an empty signature,
  /// a null id, and an unset name and code signature.
  /// </summary>
  private static readonly pb::MessageParser<DIBlock> _parser = new pb::MessageParser<DIBlock>(() => new DIBlock());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DIBlock> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 14 of the same file descriptor's message types, the entry after DIArrayType's.
    get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIBlock() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIBlock(DIBlock other) : this() {
    // Copies scalars and byte strings directly, since ByteString is immutable, and clones only the
    // Ref so the copy owns it. The raw backing fields name_ and codeSignature_ are copied, so
    // their set or unset state carries over.
    blockNr_ = other.blockNr_;
    blockType_ = other.blockType_;
    signature_ = other.signature_;
    id_ = other.id_ != null ? other.id_.Clone() : null;
    name_ = other.name_;
    codeSignature_ = other.codeSignature_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DIBlock Clone() {
    return new DIBlock(this);
  }

  /// <summary>Field number for the "block_nr" field.</summary>
  public const int BlockNrFieldNumber = 1;
  /// <summary>
  /// Zero means unset and is neither written nor taken over by MergeFrom.
  /// </summary>
  private uint blockNr_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint BlockNr {
    get { return blockNr_; }
    set {
      blockNr_ = value;
    }
  }

  /// <summary>Field number for the "block_type" field.</summary>
  public const int BlockTypeFieldNumber = 2;
  /// <summary>
  /// Defaults to Ob, the enum's zero value, so Ob behaves as unset and is never written.
  /// </summary>
  private global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType blockType_ = global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType.Ob;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType BlockType {
    get { return blockType_; }
    set {
      blockType_ = value;
    }
  }

  /// <summary>Field number for the "signature" field.</summary>
  public const int SignatureFieldNumber = 3;
  /// <summary>
  /// Never null; the empty ByteString counts as absent.
  /// </summary>
  private pb::ByteString signature_ = pb::ByteString.Empty;
  /// <summary>
  ///! Hash over block code. Value semantic depends on object representation
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString Signature {
    get { return signature_; }
    set {
      signature_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 4;
  private global::AX.Welrator.DebugInfo.Format.Ref id_;
  /// <summary>
  ///! Reference to DIProgramUnit
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::AX.Welrator.DebugInfo.Format.Ref Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 5;
  /// <summary>
  /// Null means unset, which differs from an empty string. The getter still returns the empty
  /// string when unset, so HasName is the only way to tell the two apart.
  /// </summary>
  private string name_;
  /// <summary>
  ///! Block name. K.e Name chosen by the user in the engineering
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_ ?? ""; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void ClearName() {
    // Putting null back marks the field unset; Name then reads as the empty string and nothing is
    // written for it.
    name_ = null;
  }

  /// <summary>Field number for the "codeSignature" field.</summary>
  public const int CodeSignatureFieldNumber = 6;
  /// <summary>
  /// As with name_, null means unset. The getter substitutes the empty ByteString, and
  /// HasCodeSignature tells unset apart from set but empty.
  /// </summary>
  private pb::ByteString codeSignature_;
  /// <summary>
  ///*
  /// Proposal for a product independent signature. Not used yet, thus optional.
  ///! Content (if present) describes the hash calculation
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pb::ByteString CodeSignature {
    get { return codeSignature_ ?? pb::ByteString.Empty; }
    set {
      codeSignature_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "codeSignature" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool HasCodeSignature {
    get { return codeSignature_ != null; }
  }
  /// <summary>Clears the value of the "codeSignature" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void ClearCodeSignature() {
    codeSignature_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DIBlock);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DIBlock other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares fields in declaration order and returns at the first difference.
    if (BlockNr != other.BlockNr) return false;
    if (BlockType != other.BlockType) return false;
    // ByteString's equality operator compares contents, not references.
    if (Signature != other.Signature) return false;
    if (!object.Equals(Id, other.Id)) return false;
    if (Name != other.Name) return false;
    if (CodeSignature != other.CodeSignature) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (BlockNr != 0) hash ^= BlockNr.GetHashCode();
    // Each field joins the hash only when it would also be written; the enum and the optional
    // fields use the same tests as InternalWriteTo.
    if (BlockType != global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType.Ob) hash ^= BlockType.GetHashCode();
    if (Signature.Length != 0) hash ^= Signature.GetHashCode();
    if (id_ != null) hash ^= Id.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasCodeSignature) hash ^= CodeSignature.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is field 1 as a varint, so block number 7 is written as the bytes 8 and 7.
    if (BlockNr != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(BlockNr);
    }
    // The enum is written as its number under tag 16, so Fc becomes the bytes 16 and 1, and Ob
    // writes nothing.
    if (BlockType != global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType.Ob) {
      output.WriteRawTag(16);
      output.WriteEnum((int) BlockType);
    }
    if (Signature.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(Signature);
    }
    if (id_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Id);
    }
    // The name has explicit presence. A name set to the empty string is still written as tag 42
    // plus a zero length, two bytes, while an unset name writes nothing.
    if (HasName) {
      output.WriteRawTag(42);
      output.WriteString(Name);
    }
    // The code signature follows the same rule under tag 50, field 6 as length-delimited data.
    if (HasCodeSignature) {
      output.WriteRawTag(50);
      output.WriteBytes(CodeSignature);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must apply the same tests as InternalWriteTo; for a set but empty name it counts 1 + 1 = 2
    // bytes, matching what is written.
    int size = 0;
    if (BlockNr != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BlockNr);
    }
    if (BlockType != global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType.Ob) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BlockType);
    }
    // ComputeBytesSize counts both the length prefix and the bytes, so a 32-byte signature adds 1
    // + 1 + 32 = 34.
    if (Signature.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Signature);
    }
    if (id_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasCodeSignature) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(CodeSignature);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DIBlock other) {
    if (other == null) {
      return;
    }
    // BlockNr, BlockType and Signature follow the rule that a default value means absent, so a
    // merge cannot set them back to 0, Ob or empty.
    if (other.BlockNr != 0) {
      BlockNr = other.BlockNr;
    }
    if (other.BlockType != global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType.Ob) {
      BlockType = other.BlockType;
    }
    if (other.Signature.Length != 0) {
      Signature = other.Signature;
    }
    if (other.id_ != null) {
      if (id_ == null) {
        Id = new global::AX.Welrator.DebugInfo.Format.Ref();
      }
      Id.MergeFrom(other.Id);
    }
    // The optional fields are taken whenever they are set in other, even when empty, so a merge
    // can overwrite a name with the empty string.
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasCodeSignature) {
      CodeSignature = other.CodeSignature;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            BlockNr = input.ReadUInt32();
            break;
          }
          case 16: {
            // The number read is cast to the enum without a range check. A value outside 0 to 3 is
            // kept as an undefined BlockType and later written back unchanged.
            BlockType = (global::AX.Welrator.DebugInfo.Format.DIBlock.Types.BlockType) input.ReadEnum();
            break;
          }
          case 26: {
            Signature = input.ReadBytes();
            break;
          }
          case 34: {
            if (id_ == null) {
              Id = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Id);
            break;
          }
          case 42: {
            // Reading tag 42 sets the name and so marks it present, even when the string read is
            // empty.
            Name = input.ReadString();
            break;
          }
          case 50: {
            CodeSignature = input.ReadBytes();
            break;
          }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the DIBlock message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    /// <summary>
    /// Enum values equal their wire numbers; Ob is 0 and is therefore the default, the value left
    /// out on write. The OriginalName attributes keep the schema spellings OB, FC, FB and DB for
    /// name-based output such as JSON.
    /// </summary>
    public enum BlockType {
      /// <summary>
      ///!< Block is an organization block
      /// </summary>
      [pbr::OriginalName("OB")] Ob = 0,
      /// <summary>
      ///!< Function
      /// </summary>
      [pbr::OriginalName("FC")] Fc = 1,
      /// <summary>
      ///!< Functionblock
      /// </summary>
      [pbr::OriginalName("FB")] Fb = 2,
      /// <summary>
      ///!< Datablock
      /// </summary>
      [pbr::OriginalName("DB")] Db = 3,
    }

  }
  #endregion

}

#endregion

}
