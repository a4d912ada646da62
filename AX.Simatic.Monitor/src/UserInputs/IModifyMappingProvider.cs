/*
 * Resolves a symbol name and its new value into a modify mapping.
 */
using AX.Welrator.Monitor.Modify.ModifyInput;

namespace AX.Welrator.Monitor.UserInputs
{
  internal interface IModifyMappingProvider
  {
    MapToModDataAddress GetMapping(string symbolName, string symbolValue);
  }
}
