/*
 * Turns one user watch expression into monitor data addresses. The base constructor parses the
 * input and resolves symbols at the debug location. This constructor then converts each resolved
 * symbol into a DataAddress wrapped in a MonitorDataAddress, keeping every symbol paired with its
 * address. The kind of symbol address picks the form: direct area, data block, indirect pointer or
 * native slot. Resolution failures leave an error code and Valid false. Misaligned or unsupported
 * addresses throw out of the constructor instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.AddressInfos;

namespace AX.Welrator.Monitor.Mapping
{
    internal class MapToMonDataAddress : UserInputInterpretation
    {
        /// <summary>
        /// Stays null when the base constructor marked the input invalid, because the constructor
        /// returns before filling it; check Valid first.
        /// </summary>
        internal List<(ISymbolInfo symbolInfo, MonitorDataAddress monitorDataAddress)> SymbolsMapping { get; }

        internal MapToMonDataAddress(IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos, string userInput, DebugLocation debugLocation) 
            : base(debugInformation, plcBlockInfos, userInput, debugLocation)
        {
            // The base constructor has already set _errorCode for the failure, so it is kept
            // unchanged here.
            if (!_valid)
            {
                return;
            }

            SymbolsMapping = this.GetAddressMapping();
            if (!this.SymbolsMapping.Any())
            {
                _errorCode = ErrorCode.UnknownSymbol;
                _valid = false;
                return;
            }
        }

        private List<(ISymbolInfo, MonitorDataAddress)> GetAddressMapping()
        {
            var symbolsMapping = new List<(ISymbolInfo, MonitorDataAddress)>();

            foreach (var symbolInfo in SymbolInfos)
            {
                // Exceptions from the conversion are not turned into an error code; they escape
                // the constructor.
                var dataAddress = UserAddressToDataAddress(symbolInfo);
                symbolsMapping.Add((symbolInfo, new MonitorDataAddress(dataAddress)));
            }

            return symbolsMapping;
        }

        private DataAddress UserAddressToDataAddress(ISymbolInfo symbolInfo)
        {
            var bitWidth = symbolInfo.TypeInfo.BitWidth;
            switch (symbolInfo.Address)
            {
                case IDirectArea direct:
                    var offset = direct.Offset;
                    // Whole-byte widths need a byte-aligned bit offset, which is then divided down
                    // to bytes: a 16-bit type at bit offset 24 becomes byte 3 with width 16, while
                    // bit offset 20 throws.
                    if (bitWidth % 8 == 0)
                    {
                        if (offset % 8 != 0)
                        {
                            throw new Exception($"Misaligned address bit offset {offset} for type with bitWidth {bitWidth}.");
                        }

                        // The checked context covers the casts inside the arguments, so an offset
                        // or width beyond int range throws OverflowException instead of wrapping.
                        return checked(new DataAddressArea(direct.Area, (int)(offset / 8), (int)bitWidth));
                    }

                    // Single bits keep the raw bit offset rather than a byte offset.
                    if (bitWidth == 1)
                    {
                        return new DataAddressAreaBit(direct.Area, checked((int)offset), 1);
                    }

                    // Widths that are neither whole bytes nor one bit, such as 4, end here.
                    throw new Exception($"Invalid type/width/address {direct.Area} for parameter Area");

                case IDirectDB directDb:
                    if (directDb.Offset % 8 != 0)
                    {
                        throw new NotSupportedException("Byte alignment expected for datablocks.");
                    }

                    // Looks up the block number on the PLC by the block's name and signature.
                    var dbInfoBlock = PlcBlockInfos.GetBlockInfo(directDb.DB.Name, directDb.DB.Signature);
                    var blockNumber = checked((int)dbInfoBlock.BlockNumber);
                    var area = directDb.Area;
                    var offsetInBytes = checked((int)(directDb.Offset / 8));
                    var widthInBits = checked((int)bitWidth);
                    // The signature's first eight bytes are read as an Int64 timestamp, and
                    // ToInt64 throws if there are fewer than eight; a null signature gives no
                    // timestamp.
                    var signatureTime = directDb.DB.Signature != null ? BitConverter.ToInt64(directDb.DB.Signature) : (long?)null;

                    return new DataAddressDataBlock(blockNumber, area, offsetInBytes, widthInBits, signatureTime);

                case IIndirectNativePointer indirectPointer:
                    // Convert accepts only Local and Block scope and throws for any other scope.
                    var pointerAccess = Convert(indirectPointer.Scope);

                    // The pointer number is narrowed to ushort under checked, so a number above
                    // 65535 throws OverflowException.
                    return checked(new DataAddressIndirectOffset((int)bitWidth, pointerAccess, (ushort)indirectPointer.Number, indirectPointer.Offset));

                case INativeSlot nativeSlot:
                    // Pointer slots are addressed through an indirect offset of zero; all
                    // other slot kinds go through a native address.
                    if (nativeSlot.Kind == SlotKind.Pointer)
                    {
                        var slotAccess = Convert(nativeSlot.Scope);

                        return checked(new DataAddressIndirectOffset((int)bitWidth, slotAccess, (ushort)nativeSlot.Number, 0));
                    }

                    // Only the width is narrowed and checked; kind, scope and number pass through
                    // unchanged.
                    return new DataAddressNative(checked((int)bitWidth), nativeSlot.Kind, nativeSlot.Scope, nativeSlot.Number);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Local scope yields TypeSafe alone, and Block scope adds the Block flag to it.
        /// </summary>
        private Access Convert(SlotScope slotScope)
        {
            Access result;
            switch (slotScope)
            {
                case SlotScope.Local:
                    result = Access.TypeSafe;
                    break;
                case SlotScope.Block:
                    result = Access.Block | Access.TypeSafe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(slotScope), $"Not expected type value: {slotScope}");
            }

            return result;
        }

    }
}
