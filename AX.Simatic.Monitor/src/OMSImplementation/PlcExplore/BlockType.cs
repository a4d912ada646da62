/*
 * Kinds of PLC blocks that IBlockInfo reports for a block.
 */
namespace AX.Welrator.Monitor.OMSImplementation.PlcExplore
{
  public enum BlockType
  {
    FC, FB, DB, OB
  }
}
