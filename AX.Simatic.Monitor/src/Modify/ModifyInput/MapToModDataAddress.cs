/*
 * Prepares a write of one value to one variable. The base constructor resolves the symbol name
 * with no debug location. This constructor then requires exactly one symbol of a supported basic
 * type of at most 64 bits, parses the value text with that type's interpreter, and builds one
 * ModifyDataAddress holding both address and value. Unlike the watch mapping, every failure throws
 * instead of leaving an invalid object behind. Only direct area and data block addresses are
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.Mapping;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.ValueInterpretation.Interpreters;
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.AddressInfos;

namespace AX.Welrator.Monitor.Modify.ModifyInput
{
    internal class MapToModDataAddress : UserInputInterpretation
    {
        /// <summary>
        /// Holds the value text as converted by the interpreter chosen from the symbol's type name.
        /// </summary>
        internal long SymbolValue { get; }

        internal List<(ISymbolInfo symbolInfo, ModifyDataAddress modifyDataAddress)> SymbolMapping { get; }

        private ISymbolInfo SingleSymbolInfo;

        internal MapToModDataAddress(IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos, string symbolName, string symbolValue)
            : base(debugInformation, plcBlockInfos, symbolName, debugLocation: null)
        {
            // The value text is checked only after the base constructor has already parsed and
            // resolved the symbol name.
            if (string.IsNullOrEmpty(symbolValue))
            {
                throw new ArgumentNullException(nameof(symbolValue));
            }

            if (!Valid)
            {
                throw new MonitorException($"Symbol: \"{symbolName}\" -> {ErrorCode}");
            }

            // Both zero symbols and two or more symbols throw, so exactly one is carried forward.
            if (SymbolInfos.Count() != 1)
            {
                throw new MonitorException($"Symbol: \"{symbolName}\" -> No or multiple addresses for symbol");
            }

            SingleSymbolInfo = SymbolInfos.First();
            // Runs before the parse, so an unsupported type throws with a type message before any
            // interpreter is looked up.
            CheckSupportedType();
            SymbolValue = TypeInterpreters.GetTypeInterpreter(SingleSymbolInfo.TypeInfo.Name).StringToValue(symbolValue);
            SymbolMapping = GetDataAddresses();
            if (!SymbolMapping.Any())
            {
                throw new MonitorException($"Symbol: \"{symbolName}\" -> { ErrorCode.UnknownSymbol}");
            }
        }

        private void CheckSupportedType()
        {
            // All three conditions must hold: a basic type, a type name TypeInterpreters supports,
            // and a width that fits the 64-bit value.
            var isSupported = SingleSymbolInfo.TypeInfo.IsBasicType && TypeInterpreters.CheckSupported(SingleSymbolInfo.TypeInfo.Name) && SingleSymbolInfo.TypeInfo.BitWidth <= 64;
            if (!isSupported)
            {
                throw new MonitorException($"Symbol \"{SingleSymbolInfo.TypeInfo.Name}\" - Type not supported.");
            }
        }

        private List<(ISymbolInfo symbolInfo, ModifyDataAddress modifyDataAddress)> GetDataAddresses()
        {
            var symbolsMapping = new List<(ISymbolInfo, ModifyDataAddress)>();

            // The list always holds exactly one entry, for the single symbol.
            var dataAddress = UserAddressToModifyDataAddress(SingleSymbolInfo, SymbolValue);
            symbolsMapping.Add((SingleSymbolInfo, dataAddress));

            return symbolsMapping;
        }

        private ModifyDataAddress UserAddressToModifyDataAddress(ISymbolInfo symbolInfo, long value)
        {
            var bitWidth = symbolInfo.TypeInfo.BitWidth;
            switch (symbolInfo.Address)
            {
                case IDirectArea direct:
                    var offset = direct.Offset;
                    if (bitWidth % 8 == 0)
                    {
                        if (offset % 8 != 0)
                        {
                            throw new Exception($"Misaligned address bit offset {offset} for type with bitWidth {bitWidth}.");
                        }

                        // The offset is cast to int before dividing, inside checked: bit offset 40
                        // gives byte 5, and an offset beyond int range throws OverflowException.
                        return new ModifyDataAddress(checked(new DataAddressArea(direct.Area, (int)offset / 8, (int)bitWidth)), value);
                    }

                    if (bitWidth == 1)
                    {
                        // Bit addresses keep the raw bit offset.
                        return new ModifyDataAddress(checked(new DataAddressAreaBit(direct.Area, (long)offset, (int)bitWidth)), value);
                    }

                    throw new Exception($"Invalid type/width/address {direct.Area} for parameter Area");

                case IDirectDB directDb:
                    if (directDb.Offset % 8 != 0)
                    {
                        throw new NotSupportedException("Byte alignment expected for datablocks.");
                    }

                    var dbInfoBlock = PlcBlockInfos.GetBlockInfo(directDb.DB.Name, directDb.DB.Signature);
                    var blockNumber = checked((int)dbInfoBlock.BlockNumber);
                    var area = directDb.Area;
                    var offsetInBytes = checked((int)(directDb.Offset / 8));
                    var widthInBits = checked((int)bitWidth);
                    // A signature shorter than eight bytes throws from ToInt64; a null signature
                    // gives no timestamp.
                    var signatureTime = directDb.DB.Signature != null ? BitConverter.ToInt64(directDb.DB.Signature) : (long?)null;

                    return new ModifyDataAddress(new DataAddressDataBlock(blockNumber, area, offsetInBytes, widthInBits, signatureTime), value);

                // Indirect pointers and native slots are not accepted here and throw
                // NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
