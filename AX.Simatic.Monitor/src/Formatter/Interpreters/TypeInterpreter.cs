using System;
using AX.Welrator.Debug;
using AX.Welrator.Monitor.ValueInterpretation.Formatter;
using AX.Welrator.Monitor.ValueInterpretation.Interpreters;
using AX.Welrator.Monitor.ValueInterpretation.StringToValue;
using AX.Welrator.Monitor.ValueInterpretation.ValueReaders;
using AX.Welrator.OMS.Commons.Endianess;

namespace AX.Welrator.Monitor.Formatter.Interpreters
{
    /// <summary>
    /// An interpreter made of a reader, a formatter and, for the types that can be written, a string-to-value
    /// conversion.
    /// </summary>
    internal class TypeInterpreter<TValueType> : ITypeInterpreter, ITypeReader<TValueType>, ITypeFormatter<TValueType>
    {
        private readonly Func<byte[], IntegerEndianess, TValueType> _reader;
        private readonly Func<TValueType, string> _formatter;
        /// <summary>
        /// Null for types that cannot be written; StringToValue then throws instead of converting.
        /// </summary>
        private readonly Func<string, long> _stringToValue;

        internal TypeInterpreter(Func<byte[], IntegerEndianess, TValueType> reader, Func<TValueType, string> formatter,
            Func<string, long> stringToValue = null)
        {
            _reader = reader;
            _formatter = formatter;
            _stringToValue = stringToValue;
        }

        TValueType ITypeReader<TValueType>.ReadValue(byte[] rawData, IntegerEndianess integerEndianess) => _reader(rawData, integerEndianess);

        object ITypeReader.ReadValue(byte[] rawData, IntegerEndianess integerEndianess) => _reader(rawData, integerEndianess);

        string ITypeFormatter<TValueType>.FormatValue(TValueType value) => _formatter(value);

        /// <summary>
        /// The untyped path casts the boxed value back, so a value of another type, or null for a
        /// value type, throws here.
        /// </summary>
        string ITypeFormatter.FormatValue(object value) => _formatter((TValueType)value);

        /// <summary>
        /// Whether a type can be written is only checked here, on use, so building an interpreter
        /// for a read-only type never fails.
        /// </summary>
        long IStringToValueConverter.StringToValue(string valueString)
        {
            if (_stringToValue == null)
            {
                throw new MonitorException($"Values of type {typeof(TValueType).Name} cannot be given as text.");
            }

            return _stringToValue(valueString);
        }
    }
}
