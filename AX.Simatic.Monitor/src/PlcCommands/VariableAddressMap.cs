/*
 * Bundles what a watch request resolved to: the symbol-address pairs in their given order, the
 * distinct set of addresses, and the user input errors.
 */
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.WatchTable;

namespace AX.Welrator.Monitor.PlcCommands
{
    public class VariableAddressMap
    {
        public HashSet<MonitorDataAddress> Addresses { get; }
        public List<(string Symbol, MonitorDataAddress Address)> SymbolToAddressMap { get; }
        public List<WatchTableError> UserInputErrors { get; }

        public VariableAddressMap(List<WatchTableError> inputErrors, List<(string Symbol, MonitorDataAddress Address)> addressList)
        {
            // Repeated addresses collapse into one set entry by MonitorDataAddress equality.
            // SymbolToAddressMap keeps every pair and holds the caller's list by reference.
            Addresses = new HashSet<MonitorDataAddress>(addressList.Select(z => z.Address));
            SymbolToAddressMap = addressList;
            UserInputErrors = inputErrors;
        }
    }
}
