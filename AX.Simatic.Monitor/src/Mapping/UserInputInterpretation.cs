/*
 * Parses a user's variable expression and resolves it to symbol information at a debug location.
 * Success is recorded in _valid, and a failure reason in _errorCode. Derived classes run this
 * constructor first and then read Valid and SymbolInfos to build addresses. Null arguments and
 * empty input throw, while parse and resolution failures only set the error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.Input.AccessExpressions;

namespace AX.Welrator.Monitor.Mapping
{
    internal class UserInputInterpretation
    {
        /// <summary>
        /// Left at its default when the input resolves; it is set only on failure.
        /// </summary>
        protected ErrorCode _errorCode;

        protected bool _valid;

        internal string UserInput { get; }

        internal AccessExpression UserAccessExpression { get; }

        /// <summary>
        /// Stays null when the expression failed to parse.
        /// </summary>
        internal IEnumerable<ISymbolInfo> SymbolInfos { get; }

        internal ErrorCode ErrorCode => _errorCode;

        internal bool Valid => _valid;
        internal IPlcBlockInfos PlcBlockInfos { get; }

        internal UserInputInterpretation(IDebugInformation debugInformation, IPlcBlockInfos plcBlockInfos, string userInput, DebugLocation debugLocation)
        {
            PlcBlockInfos = plcBlockInfos ?? throw new ArgumentNullException(nameof(plcBlockInfos));

            if (debugInformation == null)
            {
                throw new ArgumentNullException(nameof(debugInformation));
            }

            if (string.IsNullOrEmpty(userInput))
            {
                // Empty input also throws ArgumentNullException, not ArgumentException.
                throw new ArgumentNullException(nameof(userInput));
            }

            UserInput = userInput;
            var accessExpressionParser = new AccessExpressionParser();
            UserAccessExpression = accessExpressionParser.ParseAddressExpression(userInput);

            if (!UserAccessExpression.Valid)
            {
                _errorCode = ErrorCode.AbsoluteAddressInvalid;
                return;
            }

            try
            {
                SymbolInfos = debugInformation.GetSymbolInfos(UserAccessExpression, debugLocation);
                if (!SymbolInfos.Any())
                {
                    _errorCode = ErrorCode.UnknownSymbol;
                    return;
                }
            }
            catch (InvalidMappingException ex)
            {
                // Resolution errors of this type are translated into monitor error codes; any
                // other exception propagates.
                _errorCode = TIS.AddressConversion.ConvertErrorCode(ex.ErrorCode);
                return;
            }

            // Reached only when parsing succeeded and at least one symbol was found.
            _valid = true;
        }
    }
}
