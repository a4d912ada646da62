namespace AX.Welrator.Monitor.OMSImplementation.PlcExplore
{
  /// <summary>
  /// One block found on the PLC; BlockNumber is unsigned, so a documented value of -1 appears as
  /// its wrapped unsigned form.
  /// </summary>
  public interface IBlockInfo
  {
    /// <summary>
    /// The number of the block on the PLC. If -1, the block is an instance DB and is valid on the PLC only. Otherwise or if <see cref="Signature"/> is NOT null
    /// also valid for the PLC program source.
    /// </summary>
    uint BlockNumber { get; }
    /// <summary>
    /// Block kind as one of the BlockType values.
    /// </summary>
    BlockType BlockType { get; }

    /// <summary>
    /// The name of the block on the PLC. Corresponds to the name in the PLC program source. If <see cref="Signature"/> is NOT null also valid for the PLC program source.
    /// </summary>
    string BlockName { get; }

    /// <summary>
    /// Contains the signature/hash of the block if the value is NOT null.
    /// Example for a DB block looks like:
    /// DATA_BLOCK \000STRUCT   \000  m1 : INT ; \000  m2 : INT ; \000  m3 : INT ; \000  m4 : INT ; \000  m5 : INT ; \000  m6 : INT ; \000  m7 : INT ; \000  m8 : INT ; \000  m9 : INT ; \000  mM : INT ; \000  mN : INT ; \000  mA : INT ; \000  mB : INT ; \000  mC : INT ; \000  mD : 
    /// </summary>
    byte[] Signature { get; }
  }
}
