/*
 * Converts a monitor result into a DTO that holds formatted watch values and a list of warnings.
 * Values from the active job that IsValid accepts are formatted through a lookup table keyed by
 * scalar type. User input errors and the values that IsValid rejects both become warnings. Because
 * each list filters the same active-job values on IsValid with opposite results, a given symbol
 * shows up either as a value or as an "Invalid" warning.
 */
using AX.Welrator.Monitor.Models;
using AX.Welrator.Monitor.Output.Models;
using AX.Welrator.Monitor.WatchTable;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AX.Welrator.Monitor.TUI
{
    public static class WatchResultDtoConverter
    {
        public static WatchResultDto Convert(IMonitorResult results)
        {
            return new WatchResultDto(ToWatchValueList(results), ToWatchWarningList(results));
        }

        private static WatchValueDto GetWatchValueDto(WatchableValue valueToFormat, IMonitorResult results)
        {
            // This text is shown when the value's data type has no entry in the mapping.
            string formattedValue = ">type not supported<";
            Func<string, string> func;

            // The mapping is rebuilt for each value because its lambdas capture this particular
            // results object.
            if (GetValueStringMapping(results).TryGetValue(valueToFormat.DataType, out func))
            {
                // The chosen function reads the value by symbol name through the getter that
                // matches the type, then formats it.
                formattedValue = func(valueToFormat.SymbolName);
            }

            return new WatchValueDto(valueToFormat.SymbolName, formattedValue, valueToFormat.DataType.ToString());
        }

        private static List<WatchValueDto> ToWatchValueList(IMonitorResult results)
        {
            return results
                .GetWatchableValuesFromActiveJob()
                .Where(result => results.IsValid(result.SymbolName))
                .Select(result => GetWatchValueDto(result, results))
                .ToList();
        }

        private static List<WatchWarningDto> ToWatchWarningList(IMonitorResult results)
        {
            var warnings = new List<WatchWarningDto>();
            
            // When there are no user input errors, the warnings consist only of the invalid
            // values.
            if (results.UserInputErrors != null)
            {
                warnings.AddRange(
                    results
                    .UserInputErrors
                    .Select(error => new WatchWarningDto(error.Dto.Name, error.ErrorCode.ToString(), error.Dto.Type?.ToString()))
                );
            }
            
            // Invalid values come after the user input errors and use the fixed code text
            // "Invalid".
            warnings.AddRange(
                results
                .GetWatchableValuesFromActiveJob()
                .Where(value => !results.IsValid(value.SymbolName))
                .Select(value => new WatchWarningDto(value.SymbolName, "Invalid", value.DataType.ToString()))
            );

            return warnings;
        }

        /// <summary>
        /// Each type is read with the getter for its width and signedness. Char and WChar read an
        /// unsigned 8-bit or 16-bit integer and cast it to char. All time and date types read a
        /// 64-bit integer.
        /// </summary>
        private static Dictionary<ScalarType, Func<string, string>> GetValueStringMapping(IMonitorResult results)
        {
            // Real and LReal are formatted with the invariant culture, so the decimal separator is
            // always '.'. Bool and BBool both print True or False. The second argument to
            // FormatHexInt matches the type's size in bytes: 1 for Byte, 2 for Word, 4 for DWord
            // and 8 for LWord.
            return new Dictionary<ScalarType, Func<string, string>>
            {
                { IntegerTypeDefinition.SignedInt16, symbolName => results.GetIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.SignedInt32, symbolName => results.GetDIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.SignedInt64, symbolName => results.GetLIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.SignedInt8, symbolName => results.GetSIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.UnsignedInt16, symbolName => results.GetUIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.UnsignedInt32, symbolName => results.GetUDIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.UnsignedInt64, symbolName => results.GetULIntValue(symbolName).ToString() },
                { IntegerTypeDefinition.UnsignedInt8, symbolName => results.GetUSIntValue(symbolName).ToString() },
                { FloatTypeDefinition.Real, symbolName => results.GetRealValue(symbolName).ToString(CultureInfo.InvariantCulture) },
                { FloatTypeDefinition.LReal, symbolName => results.GetLRealValue(symbolName).ToString(CultureInfo.InvariantCulture) },
                { BitTypeDefinition.Bool, symbolName => results.GetBoolValue(symbolName).ToString() },
                { BitTypeDefinition.BBool, symbolName => results.GetBoolValue(symbolName).ToString() },
                { BitTypeDefinition.Byte, symbolName => Formatter.StringFormater.FormatHexInt(results.GetByteValue(symbolName), 1) },
                { BitTypeDefinition.Word, symbolName => Formatter.StringFormater.FormatHexInt(results.GetWordValue(symbolName), 2) },
                { BitTypeDefinition.DWord, symbolName => Formatter.StringFormater.FormatHexInt(results.GetDWordValue(symbolName), 4) },
                { BitTypeDefinition.LWord, symbolName => Formatter.StringFormater.FormatHexInt(results.GetLWordValue(symbolName), 8) },
                { CharTypeDefinition.Char, symbolName => Formatter.StringFormater.SafeEscapeChar((char)results.GetUSIntValue(symbolName), false)  },
                { CharTypeDefinition.WChar, symbolName => Formatter.StringFormater.SafeEscapeChar((char)results.GetUIntValue(symbolName), true)  },
                { DateTimeTypeDefinition.Time, symbolName => Formatter.TimeSpanFormatter.Format(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.LTime, symbolName => Formatter.TimeSpanFormatter.Format(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.Date, symbolName => Formatter.DateTimeFormatter.FormatDate(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.LDate, symbolName => Formatter.DateTimeFormatter.FormatDate(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.TimeOfDay, symbolName => Formatter.DateTimeFormatter.FormatTime(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.LTimeOfDay, symbolName => Formatter.DateTimeFormatter.FormatTime(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.DateAndTime, symbolName => Formatter.DateTimeFormatter.FormatDateTime(results.GetLIntValue(symbolName)) },
                { DateTimeTypeDefinition.LDateAndTime, symbolName => Formatter.DateTimeFormatter.FormatDateTime(results.GetLIntValue(symbolName)) },
                { StringTypeDefinition.String, symbolName => Formatter.StringFormater.SafeEscapeString(results.GetStringValue(symbolName), false) },
                { StringTypeDefinition.WString, symbolName => Formatter.StringFormater.SafeEscapeString(results.GetStringValue(symbolName), true) },
            };
        }
    }
}
