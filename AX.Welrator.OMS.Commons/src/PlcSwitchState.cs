namespace AX.Welrator.OMS.Commons
{
    /// <summary>
    /// NoSwitch is 0, so it is what an unassigned field or default(PlcSwitchState) holds, not
    /// Unknown.
    /// </summary>
    public enum PlcSwitchState
    {
        NoSwitch = 0,
        Stop = 1,
        Run = 2,
        Unknown = 3
    }
}
