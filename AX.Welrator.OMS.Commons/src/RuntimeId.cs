namespace AX.Welrator.OMS.Commons {

    /// <summary>
    /// Several members share a value (0x08, 0x33, 0x011B). Converting such a value to a name
    /// returns only one of its aliases, so compare numerically rather than by name.
    /// </summary>
    public enum RuntimeId : uint {
        
        /// <summary>
        /// Zero, so default(RuntimeId) equals this member.
        /// </summary>
        NativeObjRidMask = 0x00000000,

        /// <summary>
        /// BuiltInDigi, BuiltInAnal, Annex, CommModule, CommSubModule, Modulean and CommModule101
        /// to CommModule103 all have this 0x00010000 bit set.
        /// </summary>
        HwNativeObjRidMask = 0x00010000,



        AddOnConfiguration = 0x16,

        AlarmSubsystem = 0x08,

        Annex = 0x00010103,

        AsRoot = 0x01,

        AsLog = 0x09,

        /// <summary>
        /// Written in decimal; it equals 0x13.
        /// </summary>
        AsInternalConnections = 19,

        BuiltInAnal = 0x00010102,

        BuiltInDigi = 0x00010101,

        CardReaderWriter = 0x33,

        CentralDevice = 0x20,

        CentralIoController = 0x21,

        CentralIoSystem = 0x22,

        ClientSessionContainer = 0x011B,

        CommCont = 0x0c,

        ConfiguredTypes = 0x00000219,

        Cpu = 0x30,

        CpuExecUnit = 0x34,

        CpuFexecUnit = 0x37,

        CpuProxy = 0x31,

        DiagnosticErrorEvent = 0x67,

        CommModule = 0x00010033,

        CommSubModule = 0x00010013,

        CommModule101 = 0x00016500,

        CommModule102 = 0x00016600,

        CommModule103 = 0x00016700,



        CpuCommon = 0x32,

        EventFolder = 0x0A,

        FirstScanEvent = 0x6B,

        Folders = 0x04,

        HardwareConfiguration = 0x02,

        HwEventsFolder = 0x0F,

        Iarea = 0x50,

        IE1st = 0x40,

        IE2nd = 0x48,

        IE1_NetworkParameters = 0x4D,

        IoAccessErrorEvent = 0x6D,

        LoadMemory = 0x33,

        Logs = 0x05,

        NonPersistentConnections = 0x0D,

        Marea = 0x52,

        MetaModel = 0x08,

        Modulean = 0x00010020,

        ObjectModel = 0x2710,

        OmsRoot = 0xC9,

        PeripheralAccessErrorEvent = 0x69,

        PlcProgram = 0x03,

        PkiContainer = 0x73,

        Portie1st1 = 0x41,

        Portie1st2 = 0x42,

        Portie2nd1 = 0x49,

        Portie2nd2 = 0x4A,

        PredefinedTypes = 0xE2,

        ProfileEvent = 0x6F,

        ProgramCycleEvent = 0x60,

        ProgramCyclePI = 0x0E,

        ProgrammingErrorEvent = 0x6C,

        PullPlugEvent = 0x68,

        Qarea = 0x51,

        RackStationFailureEvent = 0x6A,

        /// <summary>
        /// Underscores are digit separators only; the value is 0x894A0000, which still fits the
        /// uint base type.
        /// </summary>
        ReleaseMngmtRoot = 0x894A_0000,



        RoutingTables = 0x23,

        RunTimeMeters = 0x56,

        S7Counters = 0x53,

        S7Timers = 0x54,

        SessionContainer = 0x011B,

        Sessions = 0x06,

        StatusEvent = 0x70,

        TextContainer = 0x72,

        TimeErrorEvent = 0x66,

        TisJobCont = 0x07,

        TisSubsystem = 0x0B,

        UpdateEvent = 0x71,

        WatchdogErrorEvent = 0x6E,

        Webserver = 0x35,

        WebserverAddOn = 0x89,

        MeasurementContainer = 0x74,

        TisTraceJob = 0x1FCA,

        SessionTisJob = 0xA95,

        TisSubscriptionReference = 0xA98,

        DebugSetEsSourceInfo = 0x8A11_E000,

        /// <summary>
        /// The object of the ES source-information container.
        /// </summary>
        SystemResourceIndexEngineeringTask = DebugSetEsSourceInfo,

        /// <summary>
        /// The application address areas are the I, Q and M area objects. No value for the ids after them stands
        /// elsewhere in the code; they are the ones the simulated PLC in stubs/OMSPlus holds (it has no F-PLC task, so
        /// PROGRAMfplcEngineeringTask is never found there).
        /// </summary>
        AppAddrareaOmsSectionBulkDataIn = Iarea,

        AppAddrareaOmsSectionBulkDataOut = Qarea,

        AppAddrareaOmsSectionMemory = Marea,

        SystemCoreEngineeringTask = 0x8A12_0000,

        PROGRAMfplcEngineeringTask = 0x8A13_0000,

        SRPlcNameAndLocationStructTypeParm = 0x8A14_0000,

        PlcModuleIdPlugAndPlay = 0x0001_0030
    }

}
