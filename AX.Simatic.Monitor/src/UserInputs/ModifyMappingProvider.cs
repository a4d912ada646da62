/*
 * Turns a symbol name and a value into a modify mapping, using the debug information and block
 * information from the base class.
 */
using AX.Welrator.Monitor.Modify.ModifyInput;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;


namespace AX.Welrator.Monitor.UserInputs
{
    internal class ModifyMappingProvider : MappingProviderBase, IModifyMappingProvider
    {
        internal ModifyMappingProvider(IDebugInformation debugInformation, IPlcBlockInfos blockInfo) : base(debugInformation, blockInfo)
        {
        }

        public MapToModDataAddress GetMapping(string symbolName, string symbolValue)
        {
            // Each call builds a new mapping, and nothing is cached between calls.
            return new MapToModDataAddress(DebugInformation, BlockInfo, symbolName, symbolValue);
        }
    }
}
