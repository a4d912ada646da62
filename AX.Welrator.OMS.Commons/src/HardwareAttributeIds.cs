using System;
using System.Linq;

namespace AX.Welrator.OMS.Commons
{
    /// <summary>
    /// Underlying type is uint. The members after most ...Struct entries hold the struct's value
    /// times 65536 plus a member number, so the struct value sits in the upper 16 bits. Each group
    /// below shows the worked numbers. Some names are aliases of one value, such as OperatingState
    /// and Dis_OperatingState or each TtrConfig_ and Time_ pair. For those, ToString and
    /// Enum.GetName may return either name, and a switch cannot list both as case labels.
    /// </summary>
    public enum HardwareAttributeIds : uint
    {
        #region MODULDATA

        /// <summary>
        /// LEDs of the module
        /// Represents a mask of ConstantLEDs_BitPositions of the member variables
        /// Values 0..15
        /// </summary>
        CPULedsStruct = 3701,
        /// <summary>
        /// 3701 * 65536 + 3700 = 242552436. ErrorLed and MaintLed use 3696 and 3697 over the same
        /// CPULedsStruct base.
        /// </summary>
        CPULeds_RunStopLed = 242552436,
        CPULeds_ErrorLed = 242552432,
        CPULeds_MaintLed = 242552433,
        CPULeds_RedundLed = 242552436,

        /// <summary>
        /// Has the software been changed since the last compilecycle change
        /// Values 0 = FALSE, 1 = TRUE
        /// </summary>
        Dirty = 2339,

        /// <summary>
        /// Another configured MAC address for the CPU
        /// </summary>
        AdditionalMac = 7831,

        /// <summary>
        /// MAC address
        /// Size 6
        /// </summary>
        AdditionalMac_MACData = 513214239,

        BindingStruct = 3151,
        /// <summary>
        /// 3151 * 65536 + 3489 = 206507425. BindingID and CopyCount follow with 3490 and 3491.
        /// </summary>
        Binding_Mode = 206507425,
        Binding_BindingID = 206507426,
        Binding_CopyCount = 206507427,

        ComingStruct = 2673,
        /// <summary>
        /// 2673 * 65536 + 3474 = 175181202. The other Coming_ members add 3475, 3476 and 3646, and
        /// the Going_ members reuse these same numbers over GoingStruct.
        /// </summary>
        Coming_AllStatesInfo = 175181202,
        Coming_Timestamp = 175181203,
        Coming_AssociatedValues = 175181204,
        Coming_AckTimestamp = 175181374,

        /// <summary>
        /// CPU Hardware Version
        /// Value increment on Changes in the hardware 
        /// </summary>
        ChangeCounter = 2479,

        ClockFlags = 2434,

        /// <summary>
        /// Module Time
        /// Values 0..65535
        /// </summary>
        ClockStatus = 2406,

        CommAddress_geoType = 10820,

        CommAddress_IOsystem = 10821,

        /// <summary>
        /// Contains a mask of ConstantCommunicationLoad_BitPositions of the member variables of the communication load on the communication processor
        /// Values 0..16
        /// </summary>
        CommunicationLoad = 2407,

        /// <summary>
        /// PROFINET-Priority
        /// Values 0..7
        /// </summary>
        CommunicationPriority = 2408,

        /// <summary>
        /// Number of used assemblies for the EtherNet/IP replica function
        /// Values 0..ConstantComCount of member variable 4_1_8_8 
        /// </summary>
        ConEsAssUsedActual = 3946,

        /// <summary>
        /// Number of processible variables in the user program for EEtherNet/IP replica function
        /// Values 0..ConstantComCount of member variable 4_1_8_8 
        /// </summary>
        ConEsAssGuaranteedConf = 3945,

        /// <summary>
        /// Number of used assemblings for the Freefunctions (UDP)
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConFreeAssUsedActual = 4100,

        /// <summary>
        /// 4.6.5, Number of used Objects for the HmiAccess function via the Clientobject
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConHmiAssUsedActual = 3948,

        /// <summary>
        /// 4.6.4, Number of possible Objects for the HmiAccess function via the Clientobject
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConHmiAssGuaranteedConf = 3947,

        /// <summary>
        /// Number of used Objects for Internal services like Testmode and readout
        /// if the online services cannot be servered by other object
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConIblockClassicAssUsedActual = 4143,

        /// <summary>
        /// Number of processible variables in the user program for Internal services like Testmode and readout
        /// if the online services cannot be servered by other object
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConIblockClassicAssGuaranteedConf = 4142,

        /// <summary>
        /// Number of used objects as Open User Connections
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConOpenUserConnUsedActual = 4190,

        /// <summary>
        /// Number of possible objects as Open User Connections
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConOpenUserConnGuaranteedConf = 4189,

        /// <summary>
        /// Number of used objects as S7-Connections
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConStaticConfiguredAssUsedActual = 4101,

        /// <summary>
        /// Number of possible objects as S7-Connections
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConStaticConfiguredAssConf = 4140,

        /// <summary>
        /// Number of possible objects as MAC-Connections
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConStaticConfiguredClassicAssConf = 0,

        /// <summary>
        /// Number of used web connections
        /// </summary>
        ConWebConnUsedActual = 4202,

        /// <summary>
        /// Number of guaranteed web connections
        /// </summary>
        ConWebConnGuaranteedConf = 4201,

        /// <summary>
        /// States that there is a Step 7 or TIA protocol connection from and to this module
        /// Value determines if there is an connection established
        /// 4_1_8_7, Values 1=n is, 0=n
        /// </summary>
        ConEndActiveEnd = 4001,

        /// <summary>
        /// Number of the application relationship
        /// _Compare with source code_ communication connection ID
        /// Values 0..65535
        /// </summary>
        ConEndIdent = 4003,

        /// <summary>
        /// Reason why the communication was terminated the last time, if none of the CP reasons applies.
        /// Values 0..ConstantCPConnectionState_ProgramCycleCompletedLastStateNever of member variable 4_1_8_7 CPConnectionState
        /// </summary>
        ConEndCommunicationsState = 4008,

        /// <summary>
        /// Type of communication connection
        /// 0=is "PG connections" or "HMI connection", others if CommunicationsType==33 (HMI to the module and module to other modules)
        /// Values 0..ConstantCommunicationTypeHMI of member variable 4_1_8_7 CPCommunicationsTypes
        /// </summary>
        ConEndCommunicationsType = 4009,

        /// <summary>
        /// Type of data transfer
        /// Bytes to local IO, bytes to remote IO, consistency (consective data block)
        /// </summary>
        ConEndDtiType = 4157,

        /// <summary>
        /// Number of message frames received since connection establishment
        /// Values 0..65535
        /// </summary>
        ConEndReceivedBytes = 4005,

        /// <summary>
        /// Number of message frames sent since connection establishment
        /// Values 0..65535
        /// </summary>
        ConEndSentBytes = 4006,

        /// <summary>
        /// Port number on the local host
        /// Value range: UInt16
        /// </summary>
        ConLocalPort = 3971,

        /// <summary>
        /// Structure ant attributes to store the IP-Address
        /// Not support get, set
        /// </summary>
        ConRemoteIpAddressStruct = 3972,
        /// <summary>
        /// 3972 * 65536 + 4200 = 260313192. The added parts 4200 and 4198 equal ConAddress and
        /// ConAddressType, and the ConNextStationAddress_ members reuse them over their own struct.
        /// </summary>
        ConRemoteIpAddress_Address = 260313192,
        ConRemoteIpAddress_AddressType = 260313190,

        /// <summary>
        /// Address of the communication station
        /// GeoAddress: 2x Byte + 2x Byte + 2x Byte + 2x Byte + 2x Byte + 0x..0xFF
        /// IOsystem: 2x Byte + 2x Byte + 2x Byte + 2x Byte + 0x..0xFF
        /// </summary>
        ConAddress = 4200,

        /// <summary>
        /// Kind of address in the attribute station address
        /// Station address, geo address or other system descriptor
        /// Value 1 = stationAddress
        /// </summary>
        ConAddressType = 4198,

        /// <summary>
        /// Port number on the remote host
        /// Value range: UInt16
        /// </summary>
        ConRemotePort = 3973,

        /// <summary>
        /// Local access point number
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConLocalInterfaceID = 3967,

        /// <summary>
        /// Type of transport layer connection
        /// Values 0..ConstantCPLayerConnectionType_UDP of member variable 4_1_8_7_2 CPLayerConnectionTypes
        /// </summary>
        ConTransportLayerProtocol = 3968,

        /// <summary>
        /// Always "(0)", UseLC040205
        /// </summary>
        ConAddressParamsIndex = 3969,

        /// <summary>
        /// PROFINET-Subnet-ID
        /// Values 0..65535
        /// </summary>
        ConLocalSubnetID = 4144,

        /// <summary>
        /// Structure ant attributes to store the next stations address
        /// Not support get, set
        /// </summary>
        ConNextStationAddressStruct = 3979,
        /// <summary>
        /// 3979 * 65536 + 4200 = 260771944. This has the same added parts as the
        /// ConRemoteIpAddress_ members, so only the upper 16 bits tell the two apart.
        /// </summary>
        ConNextStationAddress_Address = 260771944,
        ConNextStationAddress_AddressType = 260771942,

        /// <summary>
        /// Local ClientRID of the communication policy
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConLocalInterfaceRID = 4191,

        /// <summary>
        /// A more precise specification of the access point within the current station
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConLocalTsapSelector = 3975,

        /// <summary>
        /// PROFINET-Subnet-ID of the remote station
        /// Values 0..65535
        /// </summary>
        ConRemoteSubnetId = 3976,

        /// <summary>
        /// Structure ant attributes to store the remote stations address
        /// Not support get, set
        /// </summary>
        ConRemoteStationAddressStruct = 3977,

        /// <summary>
        /// A more precise specification of the access point in the remote station (i.e., in the respective communication partner)
        /// Values 0..ConstantComCount of member variable 4_1_8_8
        /// </summary>
        ConRemoteTsapSelector = 3978,

        /// <summary>
        /// Counter includes Key "0-1-(new Index), Value Reference of the object
        /// Values 0..2147483647
        /// </summary>
        Count = 240,

        /// <summary>
        /// Structure ant attributes to store the CPU-Protection-Level
        /// Not support get, set
        /// </summary>
        CpuProtectionStruct = 2409,
        /// <summary>
        /// 2409 * 65536 + 3453 = 157879677. CpuProtection_Password adds 3452 to the same base.
        /// </summary>
        CpuProtection_FailsafePassword = 157879677,
        CpuProtection_Password = 157879676,
        CpuProtection_Level = 3451,

        DataRecordsActual = 2359,

        DataRecordsAdapted = 0,

        DataRecordsConf = 2360,

        /// <summary>
        /// Structure ant attributes to store the deactivated configurations in runtime
        /// Not support get, set
        /// </summary>
        DeactivatedConfig = 2258,

        DFrameChannel = 0,

        CPUAlarmID = 2670,
        AlarmDomain = 2672,
        AllStatesInfo = 2671,
        MessageType = 4079,

        /// <summary>
        /// Structure ant attributes to store the going
        /// Not support get, set
        /// </summary>
        GoingStruct = 2677,
        /// <summary>
        /// 2677 * 65536 + 3474 = 175443346. The added parts match the Coming_ members one for one,
        /// and only the struct part differs.
        /// </summary>
        Going_AllStatesInfo = 175443346,
        Going_Timestamp = 175443347,
        Going_AssociatedValues = 175443348,
        Going_AckTimestamp = 175443518,

        OptionNumber = 2264,

        SpecificTextListId = 2267,

        SubmodDataRecordsActual = 2371,

        SubmodDataRecordsAdapted = 2373,

        SubmodDataRecordsConf = 2370,

        /// <summary>
        /// DIS is the diagnose of the single element
        /// </summary>
        /// <remarks>main variable of "SS_DeviceInternalState"</remarks>
        DisStruct = 2237,
        /// <summary>
        /// 2237 * 65536 + 3487 = 146607519. The other Dis_ members add 3482 through 3486.
        /// </summary>
        Dis_ComponentDiagnostics = 146607519,
        Dis_ComponentStateDetail = 146607517,
        Dis_IOState = 146607516,
        Dis_MaintenanceState = 146607515,
        Dis_OperatingState = 146607518,
        /// <summary>
        /// This has the same value as Dis_OperatingState, so both names address one member of
        /// DisStruct and compare equal.
        /// </summary>
        OperatingState = 146607518,
        Dis_OwnState = 146607514,

        /// <summary>
        /// Attribute "operation mode"
        /// Contains a mask of "ConstantModules_BitPositions" of the member variables
        /// </summary>
        Dnn_Mode = 2252,

        /// <summary>
        /// Attribute "lower state" of an element of an interface area
        /// </summary>
        Dnn_SubordinateIoState = 3687,

        /// <summary>
        /// Attribute "lower state" of an element of an interface area
        /// </summary>
        Dnn_SubordinateState = 3688,

        /// <summary>
        /// Attribute "event class number" of the TimeOfDay interrupt.
        /// </summary>
        EventClassNumber = 2029,

        /// <summary>
        /// Attribute "event number" of the TimeOfDay interrupt.
        /// </summary>
        EventNumber = 2028,

        /// <summary>
        /// General attribute for flags
        /// </summary>
        Flags = 234,

        /// <summary>
        /// Attribute "hardware compatibility mode" which exists at least on EC class.
        /// </summary>
        HwCompatMode = 2194,

        /// <summary>
        /// Attribute "ID" of the external program status.
        /// </summary>
        IdentES = 2449,

        /// <summary>
        /// Attribute "flags of the instance".
        /// </summary>
        InstanceFlags = 392,
        /// <summary>
        /// Struct with the iomapping attributes
        /// </summary>
        IOmappingStruct = 2316,
        IOmapping_genQImapping = 3147,
        /// <summary>
        /// 2316 * 65536 + 3496 = 151784872. Ilength, Qbase and Qlength add 3497 to 3499, and
        /// Iconsis and Qconsis add 4290 and 4291.
        /// </summary>
        IOmapping_Ibase = 151784872,
        IOmapping_Ilength = 151784873,
        IOmapping_Qbase = 151784874,
        IOmapping_Qlength = 151784875,
        IOmapping_Iconsis = 151785666,
        IOmapping_Qconsis = 151785667,

        /// <summary>
        /// Attribute "IO system number" of an module.
        /// </summary>
        IoSystemNumber = 3410,

        /// <summary>
        /// Attribute "4_1_8_7" data in the actual configuration.
        /// </summary>
        IuM0DataActual = 3753,

        /// <summary>
        /// Attribute "4_1_8_7" data in the actual configuration.
        /// Interface Usage objects have been diversified.
        /// </summary>
        IuM1DataActual = 4063,

        /// <summary>
        /// Attribute "4_1_8_7" data in the actual configuration.
        /// Interface Usage objects have been diversified.
        /// </summary>
        IuM2DataActual = 4064,

        /// <summary>
        /// Attribute "4_1_8_7" data in the actual configuration.
        /// Interface Usage objects have been diversified.
        /// </summary>
        IuM3DataActual = 4065,

        /// <summary>
        /// Attribute "4_1_8_7" data in the actual configuration.
        /// Interface Usage objects have been diversified.
        /// </summary>
        IuM4DataActual = 4066,

        /// <summary>
        /// Attribute "4_1_8_7" data in the configuration.
        /// Interface Usage objects have been diversified.
        /// </summary>
        IuMxDataConf = 4690,

        /// <summary>
        /// QUERY/SET attribute if HW component is configured.
        /// Values: TRUE = component is configured (inserted)
        /// </summary>
        is_configured_local = 375,

        /// <summary>
        /// Attribute "ES version" of the module in the actual program in case that there are one or more ES's.
        /// </summary>
        ESversion_local = 2459,

        /// <summary>
        /// Attribute "ES version" of the module in the actual program in case that there are one or more ES's.
        /// </summary>
        ESversionSafety_local = 8022,

        /// <summary>
        /// Attribute "consistency of program external source files" of the module.
        /// </summary>
        ESconsistentPgm = 3635,
        /// <summary>
        /// Attribute "consistency of external hardware source files" of the module.
        /// </summary>
        ESconsistentHw = 2458,

        /// <summary>
        /// Attribute "consistency of external CommCont source files" of the module.
        /// </summary>
        ESconsistentCommCont = 4292,

        /// <summary>
        /// Attribute "logical base address" of an module.
        /// </summary>
        Laddr = 2266,

        /// <summary>
        /// Attribute "class internal LID object identification" of an instance.
        /// </summary>
        Lid = 393,

        /// <summary>
        /// Attribute "local time" of the module in the moment of the query.
        /// Year < 70: Year=(1970..2069), BCD11169
        /// </summary>
        LocalTime = 2415,

        LastModified = 2453,

        /// <summary>
        /// Structure which describes the attributes to the log
        /// </summary>
        LogEntry = 2447,

        /// <summary>
        /// Attribute "the reserved '8 bits'" of the module.
        /// </summary>
        LowerBound = 242,

        /// <summary>
        /// Attribute "name" of an object or instance
        /// </summary>
        Name = 233,

        /// <summary>
        /// Attribute "maximum cycle time" configured at the CPU as worst-case aim.
        /// </summary>
        MaxCycle = 2171,

        /// <summary>
        /// Attribute "minimum cycle time" configured at the CPU as worst-case aim.
        /// </summary>
        MinCycle = 2172,

        /// <summary>
        /// Attribute "number of modules configured but deactivated".
        /// </summary>
        ModuleanDataRecordsConf = 2360,

        /// <summary>
        /// Attribute "active network parameters of an Ethernet interface".
        /// </summary>
        NetworkParamActual = 3586,
        
        /// <summary>
        /// Attribute "adapted network parameters of an Ethernet interface".
        /// Note: Derived from previous "NetworkParamConfig", which caused confusion.
        /// </summary>
        NetworkParamAdapted = 3588,
        
        /// <summary>
        /// Attribute "configured network parameters of an Ethernet interface".
        /// Note: This is for backward compatibility.
        /// </summary>
        NetworkParamConfig = 3587,

        /// <summary>
        /// Structure with the offset information attributes
        /// </summary>
        OffsetInfoStruct = 237,
        /// <summary>
        /// 237 * 65536 + 1515 = 15533547. Every OffsetInfo_ member uses OffsetInfoStruct (237) as
        /// its multiple of 65536 and differs only in the added part.
        /// </summary>
        OffsetInfo_TComOffset = 15533547,
        OffsetInfo_Offset = 15533548,
        OffsetInfo_Section = 15533546,
        OffsetInfo_TComOffsetBool = 15533552,
        OffsetInfo_BitTcomOffsetBool = 15533572,
        OffsetInfo_OffsetBool = 15533553,
        OffsetInfo_BitOffsetBool = 15533554,
        OffsetInfo_SectionBool = 15533551,
        OffsetInfo_OffsetClassic = 15533537,
        OffsetInfo_OffsetNena = 15533538,
        OffsetInfo_OffsetClassicBool = 15533540,
        OffsetInfo_BitOffsetClassicBool = 15533542,
        OffsetInfo_OffsetNenaBool = 15533541,
        OffsetInfo_BitOffsetNenaBool = 15533543,

        /// <summary>
        /// Attribute "operating state required from the user".
        /// Stops the PLC.
        /// </summary>
        OperatingStateReq = 2167,

        /// <summary>
        /// Struct with padding size attributes
        /// </summary>
        PaddingStruct = 236,
        /// <summary>
        /// 236 * 65536 + 1531 = 15468027. Padding_SizeNena adds 1532.
        /// </summary>
        Padding_SizeClassic = 15468027,
        Padding_SizeNena = 15468028,

        /// <summary>
        /// Attribute "number of module inputs.
        /// </summary>
        PInumberInputs = 4012,

        /// <summary>
        /// Attribute "number of module outputs.
        /// </summary>
        PInumberOutputs = 4075,

        /// <summary>
        /// Attribute "power-on action" after power-up.
        /// </summary>
        PowerOnAction = 2168,

        /// <summary>
        /// Attribute "priority" for priority level of an interrupt,
        /// only for organization block related interrupt events!
        /// </summary>
        Priority = 2033,

        /// <summary>
        /// Attribute "bring to factory condition" of the module.
        /// </summary>
        ResetToFactory = 3748,

        /// <summary>
        /// Attribute "RID" of an object or instance
        /// </summary>
        RID = 232,

        /// <summary>
        /// Attribute "rucksack" of an module.
        /// </summary>
        Rucksack = 4168,

        /// <summary>
        /// Attribute "current memory size" of the module.
        /// </summary>
        Size = 2454,

        /// <summary>
        /// Attribute "slot number" of a module.
        /// </summary>
        SlotNumber = 2357,

        /// <summary>
        /// Attribute "subslot number" of an module.
        /// </summary>
        SubslotNumber = 2393,

        /// <summary>
        /// Attribute "soft data type" of the module.
        /// </summary>
        SoftDataType = 235,

        /// <summary>
        /// Attribute "structure RID" of an object or instance
        /// </summary>
        StructureRid = 397,

        /// <summary>
        /// Attribute "structure type" of the module.
        /// </summary>
        StructureType = 1503,

        /// <summary>
        /// Attribute "station number" of a module.
        /// </summary>
        StationNumber = 2293,

        SystemFlags = 2435,

        TComsize = 1502,

        /// <summary>
        /// Attribute "size with reserve" of a module, presently OB40/55/56/57.
        /// Retain variables
        /// </summary>
        TypeInfoSizeReserveClassic = 40044039,

        /// <summary>
        /// Attribute "size with reserve" of a module, presently OB40/55/56/57.
        /// Non retain variables
        /// </summary>
        TypeInfoSizeReserveRetain = 40044040,

        /// <summary>
        /// Attribute "size with reserve" of a module, presently OB40/55/56/57.
        /// Volatile variables
        /// </summary>
        TypeInfoSizeReserveVolatile = 40044041,

        /// <summary>
        /// TtrConfigStruct has the same value 2422, so a value stored under either name cannot be
        /// told apart after a cast to uint.
        /// </summary>
        TimeTransStruct = 2422,
        /// <summary>
        /// 2422 * 65536 + 4062 = 158732254. The Ttr groups below keep every added part, such as
        /// 4062 for the time zone name, and change only the struct part.
        /// </summary>
        Time_TimeZoneName = 158732254,
        Time_SystemTime = 2421,
        /// <summary>
        /// Time_SystemTime and Time_LocalTime keep plain attribute ids rather than combined ones.
        /// Time_LocalTime equals LocalTime (2415), and every Ttr group repeats 2421 and 2415, so
        /// these two values do not show which group they came from.
        /// </summary>
        Time_LocalTime = 2415,
        Time_ActiveTimeBias = 158731647,
        Time_Bias = 158731648,
        Time_DaylightBias = 158731649,
        Time_DaylightStartHour = 158731653,
        Time_DaylightStartMinute = 158732757,
        Time_DaylightStartMonth = 158731650,
        Time_DaylightStartWeek = 158731651,
        Time_DaylightStartWeekday = 158731652,
        Time_StandardStartHour = 158731657,
        Time_StandardStartMinute = 158732758,
        Time_StandardStartMonth = 158731654,
        Time_StandardStartWeek = 158731655,
        Time_StandardStartWeekday = 158731656,



        // TtrConfig
        TtrConfigStruct = 2422,
        /// <summary>
        /// Every TtrConfig_ value equals the Time_ member of the same suffix. Code that compares
        /// against either group matches both, and ToString may print either name.
        /// </summary>
        TtrConfig_TimeZoneName = 158732254,
        TtrConfig_SystemTime = 2421,
        TtrConfig_LocalTime = 2415,
        TtrConfig_ActiveTimeBias = 158731647,
        TtrConfig_Bias = 158731648,
        TtrConfig_DaylightBias = 158731649,
        TtrConfig_DaylightStartHour = 158731653,
        TtrConfig_DaylightStartMinute = 158732757,
        TtrConfig_DaylightStartMonth = 158731650,
        TtrConfig_DaylightStartWeek = 158731651,
        TtrConfig_DaylightStartWeekday = 158731652,
        TtrConfig_StandardStartHour = 158731657,
        TtrConfig_StandardStartMinute = 158732758,
        TtrConfig_StandardStartMonth = 158731654,
        TtrConfig_StandardStartWeek = 158731655,
        TtrConfig_StandardStartWeekday = 158731656,

        // TtrAdapted
        TtrAdaptedStruct = 7864,
        /// <summary>
        /// 7864 * 65536 + 4062 = 515379166. These are the same added parts as the Time_ group over
        /// TtrAdaptedStruct.
        /// </summary>
        TtrAdapted_TimeZoneName = 515379166,
        TtrAdapted_SystemTime = 2421,
        TtrAdapted_LocalTime = 2415,
        TtrAdapted_ActiveTimeBias = 515378559,
        TtrAdapted_Bias = 515378560,
        TtrAdapted_DaylightBias = 515378561,
        TtrAdapted_DaylightStartHour = 515378565,
        TtrAdapted_DaylightStartMinute = 515379669,
        TtrAdapted_DaylightStartMonth = 515378562,
        TtrAdapted_DaylightStartWeek = 515378563,
        TtrAdapted_DaylightStartWeekday = 515378564,
        TtrAdapted_StandardStartHour = 515378569,
        TtrAdapted_StandardStartMinute = 515379670,
        TtrAdapted_StandardStartMonth = 515378566,
        TtrAdapted_StandardStartWeek = 515378567,
        TtrAdapted_StandardStartWeekday = 515378568,

        // TtrActual
        TtrActualStruct = 7905,
        /// <summary>
        /// 7905 * 65536 + 4062 = 518066142. These are the same added parts as the Time_ group over
        /// TtrActualStruct.
        /// </summary>
        TtrActual_TimeZoneName = 518066142,
        TtrActual_SystemTime = 2421,
        TtrActual_LocalTime = 2415,
        TtrActual_ActiveTimeBias = 518065535,
        TtrActual_Bias = 518065536,
        TtrActual_DaylightBias = 518065537,
        TtrActual_DaylightStartHour = 518065541,
        TtrActual_DaylightStartMinute = 518066645,
        TtrActual_DaylightStartMonth = 518065538,
        TtrActual_DaylightStartWeek = 518065539,
        TtrActual_DaylightStartWeekday = 518065540,
        TtrActual_StandardStartHour = 518065545,
        TtrActual_StandardStartMinute = 518066646,
        TtrActual_StandardStartMonth = 518065542,
        TtrActual_StandardStartWeek = 518065543,
        TtrActual_StandardStartWeekday = 518065544,

        /// <summary>
        /// Attribute "operating system type"
        /// Ex. values (9 - 13)
        /// Use PLC state symbolic names for these values
        /// </summary>
        TOtype = 2401,

        /// <summary>
        /// Structure with the "actual value" attributes
        /// </summary>
        ValueActualStruct = 3736,
        /// <summary>
        /// 3736 * 65536 + 1 = 244842497. The classic, retain and volatile blobs add 3, 4 and 5, and
        /// VaTypeInfoModTime adds 6.
        /// </summary>
        VaDescriptionRid = 244842497,
        VaTypeInfoModTime = 244842502,
        VaClassicBlob = 244842499,
        VaRetainBlob = 244842500,
        VaVolatileBlob = 244842501,

        /// <summary>
        /// Structure with the "initial value" attributes
        /// </summary>
        ValueInitialStruct = 3735,
        /// <summary>
        /// 3735 * 65536 + 1 = 244776961. The three blobs add 3, 4 and 5 over ValueInitialStruct.
        /// </summary>
        ViDescriptionRid = 244776961,
        ViTypeInfoModTime = 244842502,
        ViClassicBlob = 244776963,
        ViRetainBlob = 244776964,
        ViVolatileBlob = 244776965,

        /// <summary>
        /// Struct with the "actual value" DB attributes.
        /// </summary>
        ValueActualStructDB = 2550,
        /// <summary>
        /// 2550 * 65536 + 1 = 167116801. The blobs and mod time add 3 to 6 over
        /// ValueActualStructDB.
        /// </summary>
        VaDescriptionRidDB = 167116801,
        VaTypeInfoModTimeDB = 167116806,
        VaClassicBlobDB = 167116803,
        VaRetainBlobDB = 167116804,
        VaVolatileBlobDB = 167116805,

        /// <summary>
        /// Struct with the "initial value" DB attributes.
        /// </summary>
        ValueInitialStructDB = 2548,
        /// <summary>
        /// 2548 * 65536 + 1 = 166985729. The three blobs add 3, 4 and 5 over ValueInitialStructDB.
        /// </summary>
        ViDescriptionRidDB = 166985729,
        ViTypeInfoModTimeDB = 167116806,
        ViClassicBlobDB = 166985731,
        ViRetainBlobDB = 166985732,
        ViVolatileBlobDB = 166985733,

        WriteDataRecordsReq = 2372,
        #endregion MODULDATA

    }
    #region FRONTEND/OMS
    /// <summary>
    /// Operating state of the PLC
    /// </summary>
    public enum PlcState
    {
        /// <summary>
        /// No value
        /// </summary>
        None = 0,
        /// <summary>
        /// Values are explicit and not contiguous, and 2 and 7 have no member. A raw number cast to
        /// PlcState can therefore yield a value that Enum.IsDefined rejects and that ToString
        /// prints as a number. Unlike the other enums here, the underlying type is int.
        /// </summary>
        StopFwUpdate = 1,
        StopSelfInitialization = 3,
        Stop = 4,
        MemoryReset = 5,
        Startup = 6,
        Run = 8,
        RunRedunant = 9,
        Halt = 10,
        LinkUp = 11,
        Update = 12,
        Defective = 13,
        ErrorSearch = 14,
        NoPower = 15,
        CiR = 16,
        NoODIS = 17,
        RunODIS = 18
    }
    #endregion FRONTEND/OMS
}
