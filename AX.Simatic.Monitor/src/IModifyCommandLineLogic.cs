namespace AX.Welrator.Monitor
{
  /// <summary>
  /// This is the base interface of the SymbolicModify of the main library to modify symbol values on the PLC.
  /// </summary>
  public interface IModifyCommandLineLogic
  {
    /// <summary>
    /// Modifies the symbol on the plc.
    /// </summary>
    /// <param name="symbolName">Name of the symbol to modify.</param>
    /// <param name="symbolValue">Value to which the symbol should be set.</param>
    void ModifySymbol(string symbolName, string symbolValue);
  }
}
