/*
 * Defines two Protocol Buffers message classes, DIFunction and DIVariable, that hold debug-info
 * records for a function and for a variable and convert them to and from the protobuf wire format.
 * Each class keeps its data in private backing fields. InternalWriteTo writes the fields in
 * field-number order, CalculateSize sizes them the same way, and InternalMergeFrom reads them back
 * by switching on wire tags. Sub-messages stay null until they are set, read or merged, and
 * unrecognized tags are kept in an UnknownFieldSet so they survive a read-then-write round trip.
 * DIVariable stores its two address kinds in one shared slot, with a case enum that records which
 * kind is held. The public WriteTo and MergeFrom(CodedInputStream) hand off to the library, which
 * calls back into the explicit IBufferMessage methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace AX.Welrator.DebugInfo.Format {
  #region Messages
  /// <summary>
  /// Function record with seven fields. Every field except Name and Flag is a sub-message reference
  /// that stays null until it is assigned, read or merged.
  /// </summary>
  public sealed class DIFunction : pb::IMessage<DIFunction>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty DIFunction. The parser then fills that instance
    /// through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<DIFunction> _parser = new pb::MessageParser<DIFunction>(() => new DIFunction());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, which is why every method below
    /// null-checks it before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DIFunction> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by position 15 in the message list of
      // DebugInfoV0Reflection, so the result depends on the order of that list.
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[15]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIFunction() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIFunction(DIFunction other) : this() {
      // Sub-messages are deep-cloned so the copy does not share mutable state with the source. The
      // string and enum are copied directly; strings are immutable, so sharing the reference still
      // leaves the copy independent.
      id_ = other.id_ != null ? other.id_.Clone() : null;
      name_ = other.name_;
      scope_ = other.scope_ != null ? other.scope_.Clone() : null;
      block_ = other.block_ != null ? other.block_.Clone() : null;
      location_ = other.location_ != null ? other.location_.Clone() : null;
      flag_ = other.flag_;
      blockRef_ = other.blockRef_ != null ? other.blockRef_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIFunction Clone() {
      // Produces a deep copy by way of the copy constructor above.
      return new DIFunction(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private global::AX.Welrator.DebugInfo.Format.Ref id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so the Name.Length checks in hashing, writing
    /// and merging never dereference null.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Rejects null with an ArgumentNullException. Clearing the name therefore means assigning
        // an empty string, which is also what causes the field to be left out on write.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "scope" field.</summary>
    public const int ScopeFieldNumber = 3;
    private global::AX.Welrator.DebugInfo.Format.Ref scope_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref Scope {
      get { return scope_; }
      set {
        scope_ = value;
      }
    }

    /// <summary>Field number for the "block" field.</summary>
    public const int BlockFieldNumber = 4;
    private global::AX.Welrator.DebugInfo.Format.DIBlock block_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DIBlock Block {
      get { return block_; }
      set {
        block_ = value;
      }
    }

    /// <summary>Field number for the "location" field.</summary>
    public const int LocationFieldNumber = 5;
    private global::AX.Welrator.DebugInfo.Format.DISourceLocation location_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DISourceLocation Location {
      get { return location_; }
      set {
        location_ = value;
      }
    }

    /// <summary>Field number for the "flag" field.</summary>
    public const int FlagFieldNumber = 6;
    /// <summary>
    /// Starts at DIFlag.None, which every method below treats as the unset value: None is not
    /// written, hashed or merged.
    /// </summary>
    private global::AX.Welrator.DebugInfo.Format.DIFlag flag_ = global::AX.Welrator.DebugInfo.Format.DIFlag.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DIFlag Flag {
      get { return flag_; }
      set {
        flag_ = value;
      }
    }

    /// <summary>Field number for the "block_ref" field.</summary>
    public const int BlockRefFieldNumber = 7;
    private global::AX.Welrator.DebugInfo.Format.Ref blockRef_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref BlockRef {
      get { return blockRef_; }
      set {
        blockRef_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any object that is not a DIFunction, and the typed overload
      // returns false for null.
      return Equals(other as DIFunction);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DIFunction other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and exactly one null as unequal; otherwise it
      // defers to the sub-message's own Equals, so the comparison is by value.
      if (!object.Equals(Id, other.Id)) return false;
      if (Name != other.Name) return false;
      if (!object.Equals(Scope, other.Scope)) return false;
      if (!object.Equals(Block, other.Block)) return false;
      if (!object.Equals(Location, other.Location)) return false;
      if (Flag != other.Flag) return false;
      if (!object.Equals(BlockRef, other.BlockRef)) return false;
      // Unknown fields take part in equality, so two messages that differ only in fields this
      // class does not recognize compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an empty DIFunction hashes
      // to 1. Default fields are skipped so that unset and default-valued fields hash the same,
      // matching how they are written.
      int hash = 1;
      if (id_ != null) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (scope_ != null) hash ^= Scope.GetHashCode();
      if (block_ != null) hash ^= Block.GetHashCode();
      if (location_ != null) hash ^= Location.GetHashCode();
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) hash ^= Flag.GetHashCode();
      if (blockRef_ != null) hash ^= BlockRef.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON for debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (id_ != null) {
        // Each tag is the field number shifted left by three, OR'd with the wire type. For
        // example, 10 = 1 << 3 | 2 marks field 1 (Id) as length-delimited, and 18, 26, 34, 42 and
        // 58 follow the same pattern for fields 2, 3, 4, 5 and 7.
        output.WriteRawTag(10);
        output.WriteMessage(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (scope_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Scope);
      }
      if (block_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Block);
      }
      if (location_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Location);
      }
      // Default values such as an empty Name or DIFlag.None are skipped on write. A reader
      // therefore cannot tell an unset field from one set to its default.
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        // 48 = 6 << 3 | 0 marks field 6 as a varint, which is how the enum's integer value is
        // encoded.
        output.WriteRawTag(48);
        output.WriteEnum((int) Flag);
      }
      if (blockRef_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(BlockRef);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known fields, preserving them for the next reader.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors InternalWriteTo field by field and must stay in step with it. Each present field
      // costs one tag byte, since every tag here is below 128, plus its payload. For example, Name
      // "main" adds 1 + (1 length byte + 4 bytes) = 6.
      int size = 0;
      if (id_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (scope_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scope);
      }
      if (block_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Block);
      }
      if (location_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Location);
      }
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Flag);
      }
      if (blockRef_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BlockRef);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DIFunction other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      if (other.id_ != null) {
        // An empty Ref is created only when none exists, so a Ref already present keeps its fields
        // and receives other's non-default fields on top.
        if (id_ == null) {
          Id = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        Id.MergeFrom(other.Id);
      }
      // Scalars are copied only when non-default, so a merge can never reset Name to empty or Flag
      // to DIFlag.None. Sub-messages are merged field by field instead of being replaced.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.scope_ != null) {
        if (scope_ == null) {
          Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        Scope.MergeFrom(other.Scope);
      }
      if (other.block_ != null) {
        if (block_ == null) {
          Block = new global::AX.Welrator.DebugInfo.Format.DIBlock();
        }
        Block.MergeFrom(other.Block);
      }
      if (other.location_ != null) {
        if (location_ == null) {
          Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
        }
        Location.MergeFrom(other.Location);
      }
      if (other.Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        Flag = other.Flag;
      }
      if (other.blockRef_ != null) {
        if (blockRef_ == null) {
          BlockRef = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        BlockRef.MergeFrom(other.BlockRef);
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls back into InternalMergeFrom below, which merges into the existing
      // fields instead of resetting them first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognized tag lands here. This includes a known field number arriving with a
            // different wire type, because the switch matches the whole tag, not just the field
            // number.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a message field appears more than once in the input, later occurrences merge into
            // the instance created by the first rather than replacing it.
            if (id_ == null) {
              Id = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Id);
            break;
          }
          case 18: {
            // A repeated Name tag overwrites the earlier value, so the last one wins.
            Name = input.ReadString();
            break;
          }
          case 26: {
            if (scope_ == null) {
              Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Scope);
            break;
          }
          case 34: {
            if (block_ == null) {
              Block = new global::AX.Welrator.DebugInfo.Format.DIBlock();
            }
            input.ReadMessage(Block);
            break;
          }
          case 42: {
            if (location_ == null) {
              Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
            }
            input.ReadMessage(Location);
            break;
          }
          case 48: {
            // The integer is cast without a range check, so an enum number not declared in DIFlag
            // is kept as-is in Flag.
            Flag = (global::AX.Welrator.DebugInfo.Format.DIFlag) input.ReadEnum();
            break;
          }
          case 58: {
            if (blockRef_ == null) {
              BlockRef = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(BlockRef);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Variable record. Compared with DIFunction, it adds a Type reference, a repeated list of
  /// lifetimes, and an address held as a oneof of DirectAddress or NativeAddress.
  /// </summary>
  public sealed class DIVariable : pb::IMessage<DIVariable>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty DIVariable for parsing into.
    /// </summary>
    private static readonly pb::MessageParser<DIVariable> _parser = new pb::MessageParser<DIVariable>(() => new DIVariable());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DIVariable> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by position 16 in the same reflection message list.
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[16]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariable() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariable(DIVariable other) : this() {
      id_ = other.id_ != null ? other.id_.Clone() : null;
      name_ = other.name_;
      type_ = other.type_ != null ? other.type_.Clone() : null;
      scope_ = other.scope_ != null ? other.scope_.Clone() : null;
      flag_ = other.flag_;
      location_ = other.location_ != null ? other.location_.Clone() : null;
      // The list is cloned rather than shared, so adding to the copy's Lifetimes does not change
      // the source.
      lifetimes_ = other.lifetimes_.Clone();
      // The oneof is copied through the public setters so that addressCase_ is set together with
      // address_. With case None, both stay at their defaults.
      switch (other.AddressCase) {
        case AddressOneofCase.DirectAddress:
          DirectAddress = other.DirectAddress.Clone();
          break;
        case AddressOneofCase.NativeAddress:
          NativeAddress = other.NativeAddress.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariable Clone() {
      return new DIVariable(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private global::AX.Welrator.DebugInfo.Format.Ref id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Defaults to an empty string so length checks never see null; the setter below rejects null.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private global::AX.Welrator.DebugInfo.Format.Ref type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "scope" field.</summary>
    public const int ScopeFieldNumber = 4;
    private global::AX.Welrator.DebugInfo.Format.Ref scope_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref Scope {
      get { return scope_; }
      set {
        scope_ = value;
      }
    }

    /// <summary>Field number for the "flag" field.</summary>
    public const int FlagFieldNumber = 5;
    private global::AX.Welrator.DebugInfo.Format.DIFlag flag_ = global::AX.Welrator.DebugInfo.Format.DIFlag.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DIFlag Flag {
      get { return flag_; }
      set {
        flag_ = value;
      }
    }

    /// <summary>Field number for the "location" field.</summary>
    public const int LocationFieldNumber = 6;
    private global::AX.Welrator.DebugInfo.Format.DISourceLocation location_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DISourceLocation Location {
      get { return location_; }
      set {
        location_ = value;
      }
    }

    /// <summary>Field number for the "direct_address" field.</summary>
    public const int DirectAddressFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DIDirectAddress DirectAddress {
      // Returns null unless DirectAddress is the active case, so reading the inactive member gives
      // null instead of an invalid cast.
      get { return addressCase_ == AddressOneofCase.DirectAddress ? (global::AX.Welrator.DebugInfo.Format.DIDirectAddress) address_ : null; }
      set {
        // Stores the value into the slot shared with NativeAddress, replacing any native address
        // held there. Assigning null clears the oneof back to None.
        address_ = value;
        addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.DirectAddress;
      }
    }

    /// <summary>Field number for the "native_address" field.</summary>
    public const int NativeAddressFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DINativeAddress NativeAddress {
      // Returns null unless NativeAddress is the active case.
      get { return addressCase_ == AddressOneofCase.NativeAddress ? (global::AX.Welrator.DebugInfo.Format.DINativeAddress) address_ : null; }
      set {
        // Shares the slot with DirectAddress, so setting this discards any direct address.
        // Assigning null sets the case to None.
        address_ = value;
        addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.NativeAddress;
      }
    }

    /// <summary>Field number for the "lifetimes" field.</summary>
    public const int LifetimesFieldNumber = 9;
    /// <summary>
    /// Element codec for tag 74 = 9 &lt;&lt; 3 | 2, used both to write and to read each lifetime as
    /// a length-delimited message.
    /// </summary>
    private static readonly pb::FieldCodec<global::AX.Welrator.DebugInfo.Format.DIVariableLifetime> _repeated_lifetimes_codec
        = pb::FieldCodec.ForMessage(74, global::AX.Welrator.DebugInfo.Format.DIVariableLifetime.Parser);
    /// <summary>
    /// Read-only reference with no setter. Callers change the list's contents through Add, Clear
    /// and similar calls instead of swapping the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariableLifetime> lifetimes_ = new pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariableLifetime>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::AX.Welrator.DebugInfo.Format.DIVariableLifetime> Lifetimes {
      get { return lifetimes_; }
    }

    /// <summary>
    /// Holds whichever address member is active, typed as object. addressCase_ records which cast
    /// is valid.
    /// </summary>
    private object address_;
    /// <summary>Enum of possible cases for the "address" oneof.</summary>
    public enum AddressOneofCase {
      /// <summary>
      /// The case values equal the field numbers of the oneof members, 7 and 8, with 0 meaning
      /// neither is set.
      /// </summary>
      None = 0,
      DirectAddress = 7,
      NativeAddress = 8,
    }
    private AddressOneofCase addressCase_ = AddressOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AddressOneofCase AddressCase {
      get { return addressCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAddress() {
      // Resets both the case and the slot so neither getter returns the old value.
      addressCase_ = AddressOneofCase.None;
      address_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Non-DIVariable objects become null, and the typed overload returns false for null.
      return Equals(other as DIVariable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DIVariable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Id, other.Id)) return false;
      if (Name != other.Name) return false;
      if (!object.Equals(Type, other.Type)) return false;
      if (!object.Equals(Scope, other.Scope)) return false;
      if (Flag != other.Flag) return false;
      if (!object.Equals(Location, other.Location)) return false;
      // The getters return null for the inactive member, so these two checks compare only the
      // active address. The case comparison below covers two messages whose addresses are both
      // null.
      if (!object.Equals(DirectAddress, other.DirectAddress)) return false;
      if (!object.Equals(NativeAddress, other.NativeAddress)) return false;
      // RepeatedField equality compares the two lists element by element, in order.
      if(!lifetimes_.Equals(other.lifetimes_)) return false;
      if (AddressCase != other.AddressCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Like DIFunction's hash, but the lifetime list and the oneof case are always XOR'd in. An
      // empty DIVariable hashes to 1 ^ (hash of an empty list) ^ 0.
      int hash = 1;
      if (id_ != null) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (type_ != null) hash ^= Type.GetHashCode();
      if (scope_ != null) hash ^= Scope.GetHashCode();
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) hash ^= Flag.GetHashCode();
      if (location_ != null) hash ^= Location.GetHashCode();
      if (addressCase_ == AddressOneofCase.DirectAddress) hash ^= DirectAddress.GetHashCode();
      if (addressCase_ == AddressOneofCase.NativeAddress) hash ^= NativeAddress.GetHashCode();
      hash ^= lifetimes_.GetHashCode();
      hash ^= (int) addressCase_;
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
      if (id_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (type_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Type);
      }
      if (scope_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Scope);
      }
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Flag);
      }
      if (location_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Location);
      }
      // At most one of these two branches runs, because addressCase_ holds a single case.
      if (addressCase_ == AddressOneofCase.DirectAddress) {
        output.WriteRawTag(58);
        output.WriteMessage(DirectAddress);
      }
      if (addressCase_ == AddressOneofCase.NativeAddress) {
        output.WriteRawTag(66);
        output.WriteMessage(NativeAddress);
      }
      // Writes each element with tag 74 and writes nothing for an empty list.
      lifetimes_.WriteTo(ref output, _repeated_lifetimes_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match InternalWriteTo exactly. The lifetimes' tag bytes are counted by the codec, not
      // by a 1 + term here.
      int size = 0;
      if (id_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (type_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Type);
      }
      if (scope_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scope);
      }
      if (Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Flag);
      }
      if (location_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Location);
      }
      if (addressCase_ == AddressOneofCase.DirectAddress) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DirectAddress);
      }
      if (addressCase_ == AddressOneofCase.NativeAddress) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NativeAddress);
      }
      // Adds one tag byte plus the length-prefixed size of each element, or 0 for an empty list.
      size += lifetimes_.CalculateSize(_repeated_lifetimes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DIVariable other) {
      if (other == null) {
        return;
      }
      if (other.id_ != null) {
        if (id_ == null) {
          Id = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        Id.MergeFrom(other.Id);
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.type_ != null) {
        if (type_ == null) {
          Type = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        Type.MergeFrom(other.Type);
      }
      if (other.scope_ != null) {
        if (scope_ == null) {
          Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        Scope.MergeFrom(other.Scope);
      }
      // A DIFlag.None in other counts as unset here and leaves this Flag unchanged.
      if (other.Flag != global::AX.Welrator.DebugInfo.Format.DIFlag.None) {
        // Otherwise Flag is overwritten by other's non-None value.
        Flag = other.Flag;
      }
      if (other.location_ != null) {
        if (location_ == null) {
          Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
        }
        Location.MergeFrom(other.Location);
      }
      // Appends rather than replaces: merging a message with 2 lifetimes into one with 3 leaves 5.
      lifetimes_.Add(other.lifetimes_);
      // If both messages hold the same address kind, other's address is merged into the existing
      // one. If the kinds differ, the getter here returns null, so a new empty member is assigned,
      // replacing the old address and switching the case before the merge.
      switch (other.AddressCase) {
        case AddressOneofCase.DirectAddress:
          if (DirectAddress == null) {
            DirectAddress = new global::AX.Welrator.DebugInfo.Format.DIDirectAddress();
          }
          DirectAddress.MergeFrom(other.DirectAddress);
          break;
        case AddressOneofCase.NativeAddress:
          if (NativeAddress == null) {
            NativeAddress = new global::AX.Welrator.DebugInfo.Format.DINativeAddress();
          }
          NativeAddress.MergeFrom(other.NativeAddress);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the library, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input or of the current
      // length-limited message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags, including known field numbers with an unexpected wire type, are
            // kept as unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (id_ == null) {
              Id = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Id);
            break;
          }
          case 18: {
            // A later Name tag overwrites the earlier value.
            Name = input.ReadString();
            break;
          }
          case 26: {
            if (type_ == null) {
              Type = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Type);
            break;
          }
          case 34: {
            if (scope_ == null) {
              Scope = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(Scope);
            break;
          }
          case 40: {
            // 40 = 5 << 3 | 0. The value is cast without a range check, so undeclared enum numbers
            // are kept.
            Flag = (global::AX.Welrator.DebugInfo.Format.DIFlag) input.ReadEnum();
            break;
          }
          case 50: {
            if (location_ == null) {
              Location = new global::AX.Welrator.DebugInfo.Format.DISourceLocation();
            }
            input.ReadMessage(Location);
            break;
          }
          case 58: {
            // Builds a new sub-message and merges the current DirectAddress into it only if that
            // is the active case, then assigns it. Two DirectAddress tags therefore combine, while
            // a DirectAddress read after a NativeAddress discards the native one.
            global::AX.Welrator.DebugInfo.Format.DIDirectAddress subBuilder = new global::AX.Welrator.DebugInfo.Format.DIDirectAddress();
            if (addressCase_ == AddressOneofCase.DirectAddress) {
              subBuilder.MergeFrom(DirectAddress);
            }
            input.ReadMessage(subBuilder);
            DirectAddress = subBuilder;
            break;
          }
          case 66: {
            // Same pattern for NativeAddress: an existing native address is merged in, and any
            // direct address is dropped when this one is assigned.
            global::AX.Welrator.DebugInfo.Format.DINativeAddress subBuilder = new global::AX.Welrator.DebugInfo.Format.DINativeAddress();
            if (addressCase_ == AddressOneofCase.NativeAddress) {
              subBuilder.MergeFrom(NativeAddress);
            }
            input.ReadMessage(subBuilder);
            NativeAddress = subBuilder;
            break;
          }
          case 74: {
            // Parses one length-delimited element per tag occurrence and appends it, so entries
            // from repeated tags accumulate in input order.
            lifetimes_.AddEntriesFrom(ref input, _repeated_lifetimes_codec);
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
