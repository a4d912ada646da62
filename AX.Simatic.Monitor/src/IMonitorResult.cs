/*
 * Declares read access to one monitoring result. Values are fetched by symbol name through getters
 * named after IEC types, so DInt returns int and LWord returns ulong. The interface also exposes
 * the raw result bytes and the errors found in the user's input. IsValid and GetMonitorDataAddress
 * test a symbol or resolve it to its address.
 */
using AX.Welrator.Monitor.Models;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.WatchTable;
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor
{
    public interface IMonitorResult
    {
        IReadOnlyList<WatchTableError> UserInputErrors { get; }

        byte[] ResultData { get; }
        List<WatchableValue> GetWatchableValuesFromActiveJob();
        bool GetBoolValue(string symbolName);
        byte GetByteValue(string symbolName);
        int GetDIntValue(string symbolName);
        uint GetDWordValue(string symbolName);
        short GetIntValue(string symbolName);
        long GetLIntValue(string symbolName);
        double GetLRealValue(string symbolName);
        ulong GetLWordValue(string symbolName);
        float GetRealValue(string symbolName);
        sbyte GetSIntValue(string symbolName);
        uint GetUDIntValue(string symbolName);
        ushort GetUIntValue(string symbolName);
        ulong GetULIntValue(string symbolName);
        byte GetUSIntValue(string symbolName);
        ushort GetWordValue(string symbolName);
        string GetStringValue(string symbolName);
        ReadOnlySpan<byte> GetArrayDataRaw(string symbolName);
        /// <summary>
        /// Reads by resolved address instead of by symbol name and returns the value as a long.
        /// </summary>
        long GetValue(MonitorDataAddress address);

        bool IsValid(string symbolName);
        MonitorDataAddress GetMonitorDataAddress(string symbolName);
    }
}
