namespace AX.Welrator.Monitor.OMSImplementation.PlcExplore
{
  /// <summary>
  /// Contains data access information about PLC blocks that are actively used by a PLC program.
  /// Can be used to compute absolute memory address by symbol name on the PLC.
  /// </summary>
  public interface IPlcBlockInfos
  {
    /// <summary>
    /// Looks a block up by name together with its signature bytes, so two blocks with the same name
    /// but different signatures are told apart.
    /// </summary>
    IBlockInfo GetBlockInfo(string blockName, byte[] signature);
  }
}
