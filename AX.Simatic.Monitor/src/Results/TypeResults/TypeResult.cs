/*
 * Represents one named value decoded from monitored bytes, or an error in its place, and converts
 * it with any nested results into a TypeResultDto tree. Array types are split into per-element
 * TypeResults by ArrayTypeInfoHelper, which calls back into this constructor, so nested arrays
 * recurse. Other types are decoded by a TypeInterpreters entry chosen by type name. GetDTO walks
 * SubResults recursively through the ITypeResult interface.
 */
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Types;
using AX.Welrator.Monitor.Results.Helpers;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.Output.Models.ResultDtos;
using AX.Welrator.Monitor.Results.ResultForUserInput.TypeResults;
using AX.Welrator.Monitor.ValueInterpretation.Interpreters;
using AX.Welrator.OMS.Commons.Endianess;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Monitor.Results.TypeResults
{
    public class TypeResult : ITypeResult, IDTOProvider<TypeResultDto>
    {
        public string ElementName { get; }
        public object Value { get; private set; }
        public string FormattedValue { get; private set; }
        public IReadOnlyCollection<ITypeResult> SubResults => _subResults.AsReadOnly();
        public bool HasValue { get; private set; } = false;
        public bool HasSubResults => _subResults.Any();
        public bool HasError { get; private set; } = false;
        public ErrorCode ErrorCode { get; private set; }
        public string TypeName { get; private set; }

        /// <summary>
        /// Only used for recursion, DataResults should not be manually created!
        /// </summary>
        internal TypeResult(string name, ErrorCode errorCode)
        {
            // Error results carry no type name, value or sub results, and HasValue stays false.
            ElementName = name;
            ErrorCode = errorCode;
            HasError = true;
        }

        /// <summary>
        /// A result with a value read from the raw bytes; an array gets one sub result per element.
        /// </summary>
        internal TypeResult(string name, ITypeInfo typeInfo, byte[] typeResultData, IntegerEndianess? integerEndianess)
        {
            ElementName = name;
            _typeInfo = typeInfo;
            TypeName = typeInfo.Name;
            _typeResultData = typeResultData;
            // A missing endianess is treated as big-endian for this value; array elements still
            // receive the original nullable and apply the same default themselves.
            _integerEndianess = integerEndianess ?? IntegerEndianess.Big;
            if (typeInfo is ArrayTypeinfoElement arrayType)
            {
                _subResults = new ArrayTypeInfoHelper(arrayType).GetSubResults(typeResultData, integerEndianess);
            }
            else
            {
                // The wide-string flag is checked first, so a type flagged as both is read as
                // WSTRING; otherwise the type's own name selects the interpreter.
                TryGetValues(typeInfo.IsWStringType ? "WSTRING" : typeInfo.IsStringType ? "STRING" : typeInfo.Name);
            }
        }

        private void TryGetValues(string typeName)
        {
            // An unsupported type name leaves HasValue false and Value and FormattedValue null
            // without setting HasError.
            if (TypeInterpreters.CheckSupported(typeName))
            {
                _typeInterpreter = TypeInterpreters.GetTypeInterpreter(typeName);
                Value = _typeInterpreter.ReadValue(_typeResultData, _integerEndianess);
                FormattedValue = _typeInterpreter.FormatValue(Value);
                HasValue = true;
            }
        }

        public TypeResultDto GetDTO()
        {
            return GetDTO(this);
        }

        private TypeResultDto GetDTO(ITypeResult typeResult)
        {
            // The DTO's value text is the error code name for error results and the formatted
            // value otherwise.
            if (typeResult.HasError) 
            {
                return new TypeResultDto(typeResult.ElementName, typeResult.HasError, typeResult.HasValue, typeResult.ErrorCode.ToString(), typeResult.TypeName, GetValueDTOs(typeResult.SubResults));
            }
            else
            {
                return new TypeResultDto(typeResult.ElementName, typeResult.HasError, typeResult.HasValue, typeResult.FormattedValue, typeResult.TypeName, GetValueDTOs(typeResult.SubResults));
            }
        }

        private List<TypeResultDto> GetValueDTOs(IReadOnlyCollection<ITypeResult> results)
        {
            // Sub results from other ITypeResult implementations may be null and then map to a
            // null list; this class itself always exposes an empty or filled list.
            if (results == null)
            {
                return null;
            }

            var valueDTOs = new List<TypeResultDto>();

            foreach (var result in results)
            {
                valueDTOs.Add(GetDTO(result));
            }

            return valueDTOs;
        }

        private ITypeInterpreter _typeInterpreter;

        private List<TypeResult> _subResults = new List<TypeResult>();

        private ITypeInfo _typeInfo;

        private byte[] _typeResultData;

        private IntegerEndianess _integerEndianess;
    }
}
