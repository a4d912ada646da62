namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using global::AX.Welrator.DebugInfo.Access;
  using global::AX.Welrator.OMS.Commons;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;
  using static global::AX.Welrator.OMS.Utils.OmsExtensions;
  using Object = Siemens.Automation.OMSPlus.Managed.Object;

  internal abstract class TypeMapping : ObjectMapping
  {
    /// <summary>
    /// Every type mapping is placed under this fixed parent RID, passed to the base constructor.
    /// </summary>
    private static readonly MappingParentRid s_ConfiguredTypes = new MappingParentRid(RuntimeId.ConfiguredTypes);

    /// <summary>
    /// Maps IEC simple types to OMS types.
    /// </summary>
    private static readonly Dictionary<string, SoftDataType> s_SoftDataTypes = new Dictionary<string, SoftDataType>(StringComparer.Ordinal)
    {
      { "BBOOL", SoftDataType.BiTarraBool },
      { "SINT", SoftDataType.BiTarraSInt },
      { "INT", SoftDataType.BiTarraInt },
      { "DINT", SoftDataType.BiTarraDInt },
      { "LINT", SoftDataType.BiTarraLInt },
      { "USINT", SoftDataType.BiTarraUSInt },
      { "UINT", SoftDataType.BiTarraUInt },
      { "UDINT", SoftDataType.BiTarraUDInt },
      { "ULINT", SoftDataType.BiTarraULInt },
      { "BYTE", SoftDataType.BiTarraByte },
      { "WORD", SoftDataType.BiTarraWord },
      { "DWORD", SoftDataType.BiTarraDWord },
      { "LWORD", SoftDataType.BiTarraLWord },
      { "REAL", SoftDataType.BiTarraReal },
      { "LREAL", SoftDataType.BiTarraLReal },
      { "CHAR", SoftDataType.BiTarraChar },
      { "WCHAR", SoftDataType.BiTarraWChar },
      { "STRING", SoftDataType.BiTarraString },
      { "WSTRING", SoftDataType.BiTarraWString },
      { "TIME", SoftDataType.BiTarraLInt },
      { "LTIME", SoftDataType.BiTarraLInt },
      { "DATE", SoftDataType.BiTarraLInt },
      { "LDATE", SoftDataType.BiTarraLInt },
      { "TIME_OF_DAY", SoftDataType.BiTarraLInt },
      { "LTIME_OF_DAY", SoftDataType.BiTarraLInt },
      { "DATE_AND_TIME", SoftDataType.BiTarraLInt },
      { "LDATE_AND_TIME", SoftDataType.BiTarraLInt }
    };

    /// <summary>
    /// Contains the mappings of all members.
    /// </summary>
    private readonly Dictionary<string, MemberData> m_Members;

    /// <summary>
    /// The <see cref="TypeInfoLidGenerator"/> to use when generating.
    /// </summary>
    private TypeInfoLidGenerator m_LidGenerator;

    /// <summary>
    /// Duplicate member names in the debug symbols make Add throw, so names must be unique per
    /// type. Members start with LID 0, meaning "not yet accessed".
    /// </summary>
    protected TypeMapping(ITypeInfoLookup typeInfoLookup, string name, uint rid, IEnumerable<DICompositeMember> debugSymbols) : base(name, rid, (uint)ClassType.TypeInfo, s_ConfiguredTypes)
    {
      TypeInfoLookup = typeInfoLookup ?? throw new ArgumentNullException(nameof(typeInfoLookup));
      m_Members = new Dictionary<string, MemberData>();

      // A null debugSymbols throws before any member is added.
      foreach (var member in debugSymbols ?? throw new ArgumentNullException(nameof(debugSymbols)))
      {
        m_Members.Add(member.Name, new MemberData(member, 0));
      }
    }

    public abstract override void Generate(Object omsObject);

    /// <summary>
    /// Returns the <see cref="TypeInfoLidGenerator"/> of this type. If it does not exist, a new one is created.
    /// </summary>
    private TypeInfoLidGenerator LidGenerator => m_LidGenerator ?? (m_LidGenerator = new TypeInfoLidGenerator());

    public ITypeInfoLookup TypeInfoLookup { get; }

    /// <summary>
    /// The block number used in the generation of the TypeInfos RID. Should be " &amp; 0xFFFF"'d out of 
    /// the projects RID of the dataBlock from which this <see cref="TypeMapping"/> was generated from.
    /// </summary>
    public uint BlockNumber => RID & 0xFFFF;

    public ulong ModifiedTimestamp { get; set; }

    /// <summary>
    /// Indicates, that all members of the type have been generated.
    /// </summary>
    public bool AllMembersGenerated { get; private set; }

    // to save memory use IEnumerable
    protected IEnumerable<MemberData> AccessedMembers => m_Members?.Values.Where(m => m.LID != 0) ?? Enumerable.Empty<MemberData>();

    /// <summary>
    /// Returns the <see cref="MemberData"/> for the given <paramref name="memberName"/>.
    /// </summary>
    /// <remarks>
    /// If the returned <see cref="MemberData"/> has no LID yet, a new LID is assigned to it.
    /// </remarks>
    /// <param name="memberName"></param>
    /// <returns></returns>
    public MemberData GetMemberFor(string memberName)
    {
      if (memberName == null)
      {
        throw new ArgumentNullException(nameof(memberName));
      }

      // An unknown member name throws KeyNotFoundException from the indexer.
      var member = m_Members[memberName];

      // LID 0 marks an unassigned member, so a member keeps the LID from its first request and
      // later calls return the same value.
      if (member.LID == 0)
      {
        member.LID = LidGenerator.GetLid();
      }

      return member;
    }

    /// <summary>
    /// Assigns a LID to all <see cref="MemberData"/>. Afterwards,
    /// every calls to <see cref="GenerateAllMembers"/> has no effect.
    /// </summary>
    public void GenerateAllMembers()
    {
      if (AllMembersGenerated)
      {
        return;
      }

      // set the flag before calling get lid
      // so the instance is not called again.
      AllMembersGenerated = true;

      // Every member gets a fresh LID here, including ones already given a LID by GetMemberFor, so
      // earlier LIDs are replaced.
      foreach (MemberData member in m_Members.Values)
      {
        member.LID = LidGenerator.GetLid();
      }
    }

    protected T CreateTypeInfo<T>(Object typeInfoObject, uint sizeInBits) where T: TypeInfo, new()
    {
      var typeInfo = new T();
      typeInfo.SetObject(typeInfoObject).Check("Unable to set TypeInfo object");

      // The same timestamp is used for both the modification time and the reserve-data time, so
      // they always match.
      var timestamp = ModifiedTimestamp;
      typeInfo.SetModificationTime(timestamp);
      typeInfo.ReserveDataModified = timestamp;

      // Add size and edge masks
      var fbPadding = new FunctionBlockPadding
      {
        SizeClassic = 0,
        SizeRetain = 0,
        SizeVolatile = sizeInBits / 8,
      };
      typeInfo.SetSizeWithReserve(ref fbPadding).Check();
      typeInfo.TComSize = 0;

      // The additional-info bitset is always 1 for every type info built here.
      Bitset16 functionBlockInfoBitset = default;
      functionBlockInfoBitset.UInt16Value = 1;
      typeInfo.SetAdditionalInfo(functionBlockInfoBitset);

      return typeInfo;
    }

    protected static SoftDataType GetOmsType(string typeName, uint width)
    {
      // BOOL is special-cased by width: a width of 1 or 0 maps to a plain Bool and anything wider
      // to BiTarraBool.
      if (typeName == "BOOL")
      {
        if (width > 1)
        {
          return SoftDataType.BiTarraBool;
        }
        else
        {
          return SoftDataType.Bool;
        }
      }

      // Lookup is case-sensitive (ordinal), so "int" is unsupported while "INT" maps.
      if (s_SoftDataTypes.TryGetValue(typeName, out SoftDataType dataType))
      {
        return dataType;
      }

      // Any name not in the table, and not BOOL, throws rather than falling back to a default
      // type.
      throw new NotSupportedException(typeName + ": is not supported");
    }
  }
}
