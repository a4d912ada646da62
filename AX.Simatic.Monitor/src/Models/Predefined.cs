/*
 * Holds the single registry of predefined scalar types, keyed by their names. The static
 * constructor creates one DataTypeAccess. Its constructor fills a name-to-type dictionary with the
 * static instances of the bit, integer, float, char, date-time and string definitions. The indexer
 * returns the registered instance for a name, or a new UnknownScalarType that carries the
 * requested name.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.Models
{
    public static class Predefined {
        public static DataTypeAccess DataTypes { get; }

        static Predefined()
        {
            DataTypes = new DataTypeAccess();
        }

        public class DataTypeAccess
        {
            /// <summary>
            /// This field is static, so every DataTypeAccess shares it, and constructing another
            /// instance rebuilds and replaces it. The entries stay the same shared static type
            /// instances.
            /// </summary>
            static Dictionary<string, ScalarType> _dataTypes;

            public DataTypeAccess()
            {
                // Keys come from each type's Name, so renaming a type changes its lookup key. If
                // two types shared a name, the later indexer assignment would win silently, where
                // Add would throw.
                _dataTypes = new Dictionary<string, ScalarType>
                {
                    [BitTypeDefinition.Bool.Name] = BitTypeDefinition.Bool,
                    [BitTypeDefinition.BBool.Name] = BitTypeDefinition.BBool,
                    [BitTypeDefinition.Byte.Name] = BitTypeDefinition.Byte,
                    [BitTypeDefinition.Word.Name] = BitTypeDefinition.Word,
                    [BitTypeDefinition.DWord.Name] = BitTypeDefinition.DWord,
                    [BitTypeDefinition.LWord.Name] = BitTypeDefinition.LWord,

                    [IntegerTypeDefinition.SignedInt16.Name] = IntegerTypeDefinition.SignedInt16,
                    [IntegerTypeDefinition.SignedInt32.Name] = IntegerTypeDefinition.SignedInt32,
                    [IntegerTypeDefinition.SignedInt64.Name] = IntegerTypeDefinition.SignedInt64,
                    [IntegerTypeDefinition.SignedInt8.Name] = IntegerTypeDefinition.SignedInt8,
                    [IntegerTypeDefinition.UnsignedInt16.Name] = IntegerTypeDefinition.UnsignedInt16,
                    [IntegerTypeDefinition.UnsignedInt32.Name] = IntegerTypeDefinition.UnsignedInt32,
                    [IntegerTypeDefinition.UnsignedInt64.Name] = IntegerTypeDefinition.UnsignedInt64,
                    [IntegerTypeDefinition.UnsignedInt8.Name] = IntegerTypeDefinition.UnsignedInt8,

                    [FloatTypeDefinition.LReal.Name] = FloatTypeDefinition.LReal,
                    [FloatTypeDefinition.Real.Name] = FloatTypeDefinition.Real,

                    [CharTypeDefinition.Char.Name] = CharTypeDefinition.Char,
                    [CharTypeDefinition.WChar.Name] = CharTypeDefinition.WChar,

                    [DateTimeTypeDefinition.Time.Name] = DateTimeTypeDefinition.Time,
                    [DateTimeTypeDefinition.LTime.Name] = DateTimeTypeDefinition.LTime,
                    [DateTimeTypeDefinition.Date.Name] = DateTimeTypeDefinition.Date,
                    [DateTimeTypeDefinition.LDate.Name] = DateTimeTypeDefinition.LDate,
                    [DateTimeTypeDefinition.TimeOfDay.Name] = DateTimeTypeDefinition.TimeOfDay,
                    [DateTimeTypeDefinition.LTimeOfDay.Name] = DateTimeTypeDefinition.LTimeOfDay,
                    [DateTimeTypeDefinition.DateAndTime.Name] = DateTimeTypeDefinition.DateAndTime,
                    [DateTimeTypeDefinition.LDateAndTime.Name] = DateTimeTypeDefinition.LDateAndTime,

                    [StringTypeDefinition.String.Name] = StringTypeDefinition.String,
                    [StringTypeDefinition.WString.Name] = StringTypeDefinition.WString
                };

            }

            /// <summary>
            /// Lookup is case-sensitive with the default comparer, so "BOOL" is found and "bool" is
            /// not. An unknown name yields a fresh UnknownScalarType with BitWidth 0 on every call,
            /// and it still equals any other one of the same name. A null name makes ContainsKey
            /// throw ArgumentNullException.
            /// </summary>
            public ScalarType this[string typeName] => !_dataTypes.ContainsKey(typeName) ? new UnknownScalarType(typeName) : _dataTypes[typeName];
        }
    }
}
