/*
 * Defines three protobuf message classes for debug information: a variable lifetime with a start
 * value, an end value and at most one of three address kinds; a direct address given by area, data
 * block number, offset and block reference; and a native slot address given by kind, scope and
 * number. Each class writes its fields in InternalWriteTo, predicts the byte count in
 * CalculateSize, and reads them back in InternalMergeFrom, so these three must change together.
 * Scalars left at zero, and enums left at their zero member, count as unset: they are not written,
 * hashed or merged. DIVariableLifetime keeps its address oneof in one object slot with a case tag,
 * so assigning one address kind displaces the previous one. Tags a class does not recognise are
 * kept in an unknown-field set and written out again, so they survive a read-then-write cycle.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AX.Welrator.DebugInfo.Format {

  #region Messages
  /// <summary>
  /// variable lifetime is a construct that represents times when a variable exists
  /// on DWARF level; in Welrator DWARF we decided to add these explicit declarations
  /// because in many scenarios we would have a variable spanned over the entire function
  /// with one declaration, requiring the debugger to intricately calculate the proper
  /// PC limits to use for a given symbol
  /// </summary>
  public sealed class DIVariableLifetime : pb::IMessage<DIVariableLifetime>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty instance; parsing merges the input into that
    /// fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<DIVariableLifetime> _parser = new pb::MessageParser<DIVariableLifetime>(() => new DIVariableLifetime());
    /// <summary>
    /// Holds fields read under tags that InternalMergeFrom does not handle. It is null until the
    /// first such tag arrives and is written after all known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "start_sac" field.</summary>
    public const int StartSacFieldNumber = 1;
    /// <summary>
    /// Zero means unset, so a real zero is skipped on write, hash and merge and cannot be told
    /// apart from an absent value.
    /// </summary>
    private uint startSac_;

    /// <summary>Field number for the "end_sac" field.</summary>
    public const int EndSacFieldNumber = 2;
    private uint endSac_;

    /// <summary>Field number for the "direct_address" field.</summary>
    public const int DirectAddressFieldNumber = 3;

    /// <summary>Field number for the "native_address" field.</summary>
    public const int NativeAddressFieldNumber = 4;

    /// <summary>Field number for the "indirect_const" field.</summary>
    public const int IndirectConstFieldNumber = 5;
    /// <summary>
    /// Holds whichever address message is active. Its runtime type must match addressCase_, because
    /// each getter casts it only when the case matches.
    /// </summary>
    private object address_;
    /// <summary>Enum of possible cases for the "address" oneof.</summary>
    public enum AddressOneofCase {
      /// <summary>
      /// The case values equal the field numbers of the three oneof members, so AddressCase lines
      /// up with DirectAddressFieldNumber, NativeAddressFieldNumber and IndirectConstFieldNumber.
      /// </summary>
      None = 0,
      DirectAddress = 3,
      NativeAddress = 4,
      IndirectConst = 5,
    }
    /// <summary>
    /// Starts at None. Only the three address setters and ClearAddress change it.
    /// </summary>
    private AddressOneofCase addressCase_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DIVariableLifetime> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in DebugInfoV0Reflection's message
      // list, which is used for reflection and JSON output.
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// A new instance has both scalars at zero, no address and AddressCase None.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariableLifetime() {
    }

    /// <summary>
    /// Deep copy: the scalars are copied and the active address message is cloned rather than
    /// shared. With case None the switch does nothing, so the copy has no address either.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariableLifetime(DIVariableLifetime other) : this() {
      startSac_ = other.startSac_;
      endSac_ = other.endSac_;
      switch (other.AddressCase) {
        case AddressOneofCase.DirectAddress:
          // Assigning through the property, not the field, also sets addressCase_ in the copy.
          DirectAddress = other.DirectAddress.Clone();
          break;
        case AddressOneofCase.NativeAddress:
          NativeAddress = other.NativeAddress.Clone();
          break;
        case AddressOneofCase.IndirectConst:
          IndirectConst = other.IndirectConst.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor, so the result shares no submessage with this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIVariableLifetime Clone() {
      return new DIVariableLifetime(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint StartSac {
      get { return startSac_; }
      set {
        startSac_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EndSac {
      get { return endSac_; }
      set {
        endSac_ = value;
      }
    }

    /// <summary>
    /// Reading returns null unless DirectAddress is the active case, so reading the wrong case
    /// never throws. Setting replaces any native address or indirect const in the shared slot.
    /// Setting null resets the case to None even if another kind was active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIDirectAddress DirectAddress {
      get { return addressCase_ == AddressOneofCase.DirectAddress ? (DIDirectAddress) address_ : null; }
      set {
        address_ = value;
        addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.DirectAddress;
      }
    }

    /// <summary>
    /// Same shared-slot rules as DirectAddress: a non-null value makes NativeAddress the active
    /// case, and null clears whatever case was active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DINativeAddress NativeAddress {
      get { return addressCase_ == AddressOneofCase.NativeAddress ? (DINativeAddress) address_ : null; }
      set {
        address_ = value;
        addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.NativeAddress;
      }
    }

    /// <summary>
    /// Same shared-slot rules: a non-null value makes IndirectConst the active case, and null
    /// clears the oneof.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIIndirectConst IndirectConst {
      get { return addressCase_ == AddressOneofCase.IndirectConst ? (DIIndirectConst) address_ : null; }
      set {
        address_ = value;
        addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.IndirectConst;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AddressOneofCase AddressCase {
      get { return addressCase_; }
    }

    /// <summary>
    /// Afterwards all three address getters return null and no address tag is written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAddress() {
      addressCase_ = AddressOneofCase.None;
      address_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DIVariableLifetime);
    }

    /// <summary>
    /// Compares field by field. Each address getter returns null unless its case is active, so only
    /// the active address message is compared by value, with object.Equals handling null on either
    /// side.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DIVariableLifetime other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StartSac != other.StartSac) return false;
      if (EndSac != other.EndSac) return false;
      if (!object.Equals(DirectAddress, other.DirectAddress)) return false;
      if (!object.Equals(NativeAddress, other.NativeAddress)) return false;
      if (!object.Equals(IndirectConst, other.IndirectConst)) return false;
      if (AddressCase != other.AddressCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each set field plus the case number, so equal messages
    /// get equal hashes. Example: StartSac 3, EndSac 0 and no address give 1 ^ 3 = 2, and the case
    /// None adds 0, leaving 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (StartSac != 0) hash ^= StartSac.GetHashCode();
      if (EndSac != 0) hash ^= EndSac.GetHashCode();
      // The case checks guarantee the getter is non-null here.
      if (addressCase_ == AddressOneofCase.DirectAddress) hash ^= DirectAddress.GetHashCode();
      if (addressCase_ == AddressOneofCase.NativeAddress) hash ^= NativeAddress.GetHashCode();
      if (addressCase_ == AddressOneofCase.IndirectConst) hash ^= IndirectConst.GetHashCode();
      hash ^= (int) addressCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics; this is not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// The stream calls back into InternalWriteTo below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes fields in ascending field number, each after a tag equal to the field number shifted
    /// left three bits ORed with the wire type. Here 8 is field 1 varint, 16 is field 2 varint, and
    /// 26, 34 and 42 are fields 3, 4 and 5 length-delimited (3&lt;&lt;3|2 = 26). At most one
    /// address is written, because only the active case passes its check.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (StartSac != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(StartSac);
      }
      if (EndSac != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(EndSac);
      }
      if (addressCase_ == AddressOneofCase.DirectAddress) {
        output.WriteRawTag(26);
        output.WriteMessage(DirectAddress);
      }
      if (addressCase_ == AddressOneofCase.NativeAddress) {
        output.WriteRawTag(34);
        output.WriteMessage(NativeAddress);
      }
      if (addressCase_ == AddressOneofCase.IndirectConst) {
        output.WriteRawTag(42);
        output.WriteMessage(IndirectConst);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Mirrors InternalWriteTo. Each present field costs one tag byte, since every field number
    /// here is below 16 and fits in one varint byte, plus its encoded length. Example: StartSac 300
    /// needs two varint bytes, so it adds 1 + 2 = 3. ComputeMessageSize includes the length prefix
    /// of a submessage.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StartSac != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartSac);
      }
      if (EndSac != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EndSac);
      }
      if (addressCase_ == AddressOneofCase.DirectAddress) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DirectAddress);
      }
      if (addressCase_ == AddressOneofCase.NativeAddress) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NativeAddress);
      }
      if (addressCase_ == AddressOneofCase.IndirectConst) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(IndirectConst);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges with protobuf rules: a null argument is ignored, non-zero scalars overwrite, and zero
    /// ones leave the current value. Example: this has StartSac 5 and other has StartSac 0 and
    /// EndSac 9, so the result has StartSac 5 and EndSac 9.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DIVariableLifetime other) {
      if (other == null) {
        return;
      }
      if (other.StartSac != 0) {
        StartSac = other.StartSac;
      }
      if (other.EndSac != 0) {
        EndSac = other.EndSac;
      }
      // If this instance already holds the same case, the incoming address is merged into it field
      // by field. If it holds another case or none, the getter returns null, so a fresh instance
      // replaces it and switches the case before merging. If other has no address, this one's
      // address is kept.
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
        case AddressOneofCase.IndirectConst:
          if (IndirectConst == null) {
            IndirectConst = new global::AX.Welrator.DebugInfo.Format.DIIndirectConst();
          }
          IndirectConst.MergeFrom(other.IndirectConst);
          break;
      }

      // Unknown fields from both sides are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // The stream calls back into InternalMergeFrom, so reading merges into the existing values
      // rather than resetting them.
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of this message's input. A repeated
    /// scalar tag overwrites, so the last value wins. Any other tag, including a known field number
    /// with an unexpected wire type, goes to the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            StartSac = input.ReadUInt32();
            break;
          }
          case 16: {
            EndSac = input.ReadUInt32();
            break;
          }
          case 26: {
            // If DirectAddress is already active, its contents are merged in first, so two
            // occurrences of field 3 combine rather than the later one replacing the earlier. A
            // different active case is dropped when the setter switches the case.
            global::AX.Welrator.DebugInfo.Format.DIDirectAddress subBuilder = new global::AX.Welrator.DebugInfo.Format.DIDirectAddress();
            if (addressCase_ == AddressOneofCase.DirectAddress) {
              subBuilder.MergeFrom(DirectAddress);
            }
            input.ReadMessage(subBuilder);
            DirectAddress = subBuilder;
            break;
          }
          case 34: {
            // Same combining rule as field 3: an existing native address is merged in before the
            // new bytes are read.
            global::AX.Welrator.DebugInfo.Format.DINativeAddress subBuilder = new global::AX.Welrator.DebugInfo.Format.DINativeAddress();
            if (addressCase_ == AddressOneofCase.NativeAddress) {
              subBuilder.MergeFrom(NativeAddress);
            }
            input.ReadMessage(subBuilder);
            NativeAddress = subBuilder;
            break;
          }
          case 42: {
            // Same combining rule: an existing indirect const is merged in before reading, and the
            // setter then makes IndirectConst the active case.
            global::AX.Welrator.DebugInfo.Format.DIIndirectConst subBuilder = new global::AX.Welrator.DebugInfo.Format.DIIndirectConst();
            if (addressCase_ == AddressOneofCase.IndirectConst) {
              subBuilder.MergeFrom(IndirectConst);
            }
            input.ReadMessage(subBuilder);
            IndirectConst = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// DirectAddress represents a statically known location of value both on code and data-block side,
  /// this usually applied to globals stored in DBs, "local" variables where we know the value size and
  /// offset, and optimized globals
  /// </summary>
  public sealed class DIDirectAddress : pb::IMessage<DIDirectAddress>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<DIDirectAddress> _parser = new pb::MessageParser<DIDirectAddress>(() => new DIDirectAddress());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "area" field.</summary>
    public const int AreaFieldNumber = 2;
    /// <summary>
    /// UndefArea is the zero member and means unset, so a default instance writes no area tag.
    /// </summary>
    private global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea area_ = global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea.UndefArea;

    /// <summary>Field number for the "db" field.</summary>
    public const int DbFieldNumber = 3;
    /// <summary>
    /// Zero means unset and is neither written nor merged.
    /// </summary>
    private uint db_;

    /// <summary>Field number for the "offset" field.</summary>
    public const int OffsetFieldNumber = 4;
    /// <summary>
    /// Zero means unset. A non-zero offset is encoded as a 64-bit varint.
    /// </summary>
    private ulong offset_;

    /// <summary>Field number for the "block_ref" field.</summary>
    public const int BlockRefFieldNumber = 5;
    /// <summary>
    /// Presence is tracked by null rather than by a zero value, so an empty but non-null Ref is
    /// still written as a tag plus a zero length.
    /// </summary>
    private global::AX.Welrator.DebugInfo.Format.Ref blockRef_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DIDirectAddress> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIDirectAddress() {
    }

    /// <summary>
    /// Enums and scalars are copied directly. BlockRef is cloned when present and stays null when
    /// absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIDirectAddress(DIDirectAddress other) : this() {
      area_ = other.area_;
      db_ = other.db_;
      offset_ = other.offset_;
      blockRef_ = other.blockRef_ != null ? other.blockRef_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DIDirectAddress Clone() {
      return new DIDirectAddress(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea Area {
      get { return area_; }
      set {
        area_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Db {
      get { return db_; }
      set {
        db_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Offset {
      get { return offset_; }
      set {
        offset_ = value;
      }
    }

    /// <summary>
    /// The setter stores the given reference itself, so later changes made through the caller's
    /// reference show up in this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.Ref BlockRef {
      get { return blockRef_; }
      set {
        blockRef_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DIDirectAddress);
    }

    /// <summary>
    /// Area, Db and Offset are compared directly. BlockRef is compared by value through
    /// object.Equals, which treats two nulls as equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DIDirectAddress other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Area != other.Area) return false;
      if (Db != other.Db) return false;
      if (Offset != other.Offset) return false;
      if (!object.Equals(BlockRef, other.BlockRef)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs in each set field onto a start of 1. An area of UndefArea, a zero Db, a zero Offset and
    /// a null BlockRef leave the hash unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Area != global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea.UndefArea) hash ^= Area.GetHashCode();
      if (Db != 0) hash ^= Db.GetHashCode();
      if (Offset != 0UL) hash ^= Offset.GetHashCode();
      if (blockRef_ != null) hash ^= BlockRef.GetHashCode();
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

    /// <summary>
    /// Tags 16, 24 and 32 are fields 2, 3 and 4 as varints; 42 is field 5, length-delimited. The
    /// area is written as its integer value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Area != global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea.UndefArea) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Area);
      }
      if (Db != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Db);
      }
      if (Offset != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(Offset);
      }
      if (blockRef_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(BlockRef);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Matches InternalWriteTo byte for byte. Example: Offset 2^40 spans 41 bits, which needs six
    /// 7-bit varint groups, so it adds 1 + 6 = 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Area != global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea.UndefArea) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Area);
      }
      if (Db != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Db);
      }
      if (Offset != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Offset);
      }
      if (blockRef_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BlockRef);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Non-unset scalars overwrite. A present BlockRef is merged into the existing one, or into a
    /// new Ref if this has none, rather than replacing it outright.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DIDirectAddress other) {
      if (other == null) {
        return;
      }
      if (other.Area != global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea.UndefArea) {
        Area = other.Area;
      }
      if (other.Db != 0) {
        Db = other.Db;
      }
      if (other.Offset != 0UL) {
        Offset = other.Offset;
      }
      if (other.blockRef_ != null) {
        if (blockRef_ == null) {
          BlockRef = new global::AX.Welrator.DebugInfo.Format.Ref();
        }
        BlockRef.MergeFrom(other.BlockRef);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// The area is read as a raw integer and cast, so a number outside the declared members is
    /// stored as it is.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 16: {
            Area = (global::AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea) input.ReadEnum();
            break;
          }
          case 24: {
            Db = input.ReadUInt32();
            break;
          }
          case 32: {
            Offset = input.ReadUInt64();
            break;
          }
          case 42: {
            // An existing BlockRef is reused, so repeated occurrences of field 5 merge into a
            // single Ref.
            if (blockRef_ == null) {
              BlockRef = new global::AX.Welrator.DebugInfo.Format.Ref();
            }
            input.ReadMessage(BlockRef);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DIDirectAddress message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Members are written by their integer values, so renumbering one changes how existing data
      /// is read. UndefArea, at zero, marks an unset area.
      /// </summary>
      public enum AddressArea {
        [pbr::OriginalName("UndefArea")] UndefArea = 0,
        /// <summary>
        /// process image
        /// </summary>
        [pbr::OriginalName("Input")] Input = 1,
        /// <summary>
        /// process image
        /// </summary>
        [pbr::OriginalName("Output")] Output = 2,
        [pbr::OriginalName("Memory")] Memory = 3,
        [pbr::OriginalName("TsL")] TsL = 4,
        /// <summary>
        /// data block of volatile variables (cleared after iteration)
        /// </summary>
        [pbr::OriginalName("DB_volatile")] DbVolatile = 5,
        /// <summary>
        /// data block of retain variables (cleared after reset)
        /// </summary>
        [pbr::OriginalName("DB_retain")] DbRetain = 6,
        /// <summary>
        /// data block of persistent variables (never cleared)
        /// </summary>
        [pbr::OriginalName("DB_classic")] DbClassic = 7,
      }

    }
    #endregion

  }

  /// <summary>
  /// NativeAddress represents an optimized location, this could be modified in runtime and
  /// will require combining with the subsequent protocol messages to apply the optimized
  /// constants lifetimes
  /// They all are "lazy": the real slot number and data block number will be resolved in runtime
  /// using the pointers et cetera
  /// </summary>
  public sealed class DINativeAddress : pb::IMessage<DINativeAddress>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<DINativeAddress> _parser = new pb::MessageParser<DINativeAddress>(() => new DINativeAddress());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "slot_kind" field.</summary>
    public const int SlotKindFieldNumber = 2;
    /// <summary>
    /// UndefKind is the zero member and means unset; it is never written.
    /// </summary>
    private global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind slotKind_ = global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind.UndefKind;

    /// <summary>Field number for the "slot_scope" field.</summary>
    public const int SlotScopeFieldNumber = 3;
    /// <summary>
    /// UndefScope is the zero member and means unset; it is never written.
    /// </summary>
    private global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope slotScope_ = global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope.UndefScope;

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 4;
    /// <summary>
    /// Zero means unset and is neither written nor merged.
    /// </summary>
    private uint number_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DINativeAddress> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::AX.Welrator.DebugInfo.Format.DebugInfoV0Reflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DINativeAddress() {
    }

    /// <summary>
    /// Every field is an enum or scalar, so a plain field copy plus cloned unknown fields is a full
    /// copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DINativeAddress(DINativeAddress other) : this() {
      slotKind_ = other.slotKind_;
      slotScope_ = other.slotScope_;
      number_ = other.number_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DINativeAddress Clone() {
      return new DINativeAddress(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind SlotKind {
      get { return slotKind_; }
      set {
        slotKind_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope SlotScope {
      get { return slotScope_; }
      set {
        slotScope_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Number {
      get { return number_; }
      set {
        number_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DINativeAddress);
    }

    /// <summary>
    /// Compares kind, scope, number and unknown fields. Two default instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DINativeAddress other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SlotKind != other.SlotKind) return false;
      if (SlotScope != other.SlotScope) return false;
      if (Number != other.Number) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs in each set field onto a start of 1. Example: SlotKind Slot8 (2), SlotScope UndefScope
    /// and Number 5 give 1 ^ 2 ^ 5 = 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SlotKind != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind.UndefKind) hash ^= SlotKind.GetHashCode();
      if (SlotScope != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope.UndefScope) hash ^= SlotScope.GetHashCode();
      if (Number != 0) hash ^= Number.GetHashCode();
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

    /// <summary>
    /// Tags 16 and 24 carry the kind and scope as enum varints, and tag 32 carries the number as a
    /// uint32 varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SlotKind != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind.UndefKind) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SlotKind);
      }
      if (SlotScope != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope.UndefScope) {
        output.WriteRawTag(24);
        output.WriteEnum((int) SlotScope);
      }
      if (Number != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Number);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Example: Slot8, NativeLocal and Number 5 each take one tag byte and one value byte, for 6
    /// bytes in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SlotKind != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind.UndefKind) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SlotKind);
      }
      if (SlotScope != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope.UndefScope) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SlotScope);
      }
      if (Number != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Number);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null argument is ignored. Each field of other that is set overwrites this one, and unset
    /// fields keep the current value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DINativeAddress other) {
      if (other == null) {
        return;
      }
      if (other.SlotKind != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind.UndefKind) {
        SlotKind = other.SlotKind;
      }
      if (other.SlotScope != global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope.UndefScope) {
        SlotScope = other.SlotScope;
      }
      if (other.Number != 0) {
        Number = other.Number;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Enums are cast from the raw integer read, so undeclared numbers are kept as they are.
    /// Unrecognised tags go to the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 16: {
            SlotKind = (global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotKind) input.ReadEnum();
            break;
          }
          case 24: {
            SlotScope = (global::AX.Welrator.DebugInfo.Format.DINativeAddress.Types.SlotScope) input.ReadEnum();
            break;
          }
          case 32: {
            Number = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DINativeAddress message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Members are encoded by their integer values, so their numbering must stay stable.
      /// UndefKind, at zero, marks an unset kind.
      /// </summary>
      public enum SlotKind {
        [pbr::OriginalName("UndefKind")] UndefKind = 0,
        /// <summary>
        /// 1 bit in a slot, currently the only way it is encoded is with optimized constants,
        /// that means that slot bit takes its value from constant (one or zero bit)
        /// </summary>
        [pbr::OriginalName("SlotBit")] SlotBit = 1,
        /// <summary>
        /// 8-bit in a slot
        /// </summary>
        [pbr::OriginalName("Slot8")] Slot8 = 2,
        /// <summary>
        /// 16-bit in a slot
        /// </summary>
        [pbr::OriginalName("Slot16")] Slot16 = 3,
        /// <summary>
        /// 32 bit in a slot
        /// </summary>
        [pbr::OriginalName("Slot32")] Slot32 = 4,
        /// <summary>
        /// 64 bit in a slot
        /// </summary>
        [pbr::OriginalName("Slot64")] Slot64 = 5,
        /// <summary>
        /// double or longdouble
        /// </summary>
        [pbr::OriginalName("SlotReal")] SlotReal = 6,
        /// <summary>
        /// pointer variable (slot of 64 bits declared as pointer?)
        /// </summary>
        [pbr::OriginalName("Pointer")] Pointer = 7,
        /// <summary>
        /// memory slot -- struct or union or fb-instance which are not fit in a slot?
        /// </summary>
        [pbr::OriginalName("Memory")] Memory = 8,
      }

      /// <summary>
      /// Encoded by integer value like SlotKind. UndefScope, at zero, marks an unset scope.
      /// </summary>
      public enum SlotScope {
        [pbr::OriginalName("UndefScope")] UndefScope = 0,
        /// <summary>
        /// slot located in the current frame only
        /// An address is an offset in SAC bits from the SAS start adjusted for
        /// system reserved bits.
        /// </summary>
        [pbr::OriginalName("NativeLocal")] NativeLocal = 1,
        /// <summary>
        /// slot shared across the all subroutines in the current FB instance
        /// </summary>
        [pbr::OriginalName("NativeGlobal")] NativeGlobal = 2,
        /// <summary>
        /// scope-limited lifetime slot (exited when scope exited)
        /// </summary>
        [pbr::OriginalName("NativeBlock")] NativeBlock = 3,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
