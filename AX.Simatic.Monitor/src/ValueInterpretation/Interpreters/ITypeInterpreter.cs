using AX.Welrator.Monitor.ValueInterpretation.Formatter;
using AX.Welrator.Monitor.ValueInterpretation.StringToValue;
using AX.Welrator.Monitor.ValueInterpretation.ValueReaders;

namespace AX.Welrator.Monitor.ValueInterpretation.Interpreters
{
    /// <summary>
    /// Reads a value of one PLC type from raw data, formats it, and converts typed text into a value to write.
    /// </summary>
    internal interface ITypeInterpreter : ITypeReader, ITypeFormatter, IStringToValueConverter
    {
    }
}
