namespace AX.Welrator.OMS.Commons
{
    /// <summary>
    /// Codes all class type
    /// </summary>
    public enum ClassType : uint
    {
        /// <summary>
        /// Root of the TreeEngine
        /// </summary>
        AsRoot = 2478,

        #region OB
        /// <summary>
        /// The numbers are explicit codes, not positions, so reordering members changes nothing,
        /// but changing a value changes every cast to or from uint.
        /// </summary>
        ProgramCycleOB = 2647,

        CyclicOB = 2640,

        StartupOB = 2651,

        SynchronousCycleOB = 2653,

        CyclicInterruptEvent = 2024,

        SynchronousCycleEvent = 2081,

        Block = 2538,

        FC = 2579,

        DB = 2574,

        FB = 2578,

        OB = 2610,
        #endregion


        TypeInfo = 511,

        EsInfoSource = 4273,

        IArea = 2595,

        QArea = 2621,

        MArea = 2602,

        S7Counters = 2625,

        S7Timers = 2627
    }
}
