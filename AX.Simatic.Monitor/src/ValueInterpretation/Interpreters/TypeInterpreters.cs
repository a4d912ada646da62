/*
 * Maps type-name strings such as "INT" or "TIME" to ITypeInterpreter instances. The static
 * constructor builds the map once, and after that it is only read. Each entry is a
 * TypeInterpreter<T> that pairs a reader from TypeReaders with a formatter. The bool, bit-string,
 * integer and real entries also get a cast from StringToValueCasts, while the string, character
 * and time entries get none. Callers should call CheckSupported before GetTypeInterpreter, because
 * lookup is an exact, case-sensitive key match and an unknown name throws.
 */
using AX.Welrator.Monitor.Formatter;
using AX.Welrator.Monitor.Formatter.Interpreters;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.ValueInterpretation.Interpreters
{
    internal static class TypeInterpreters
    {
        /// <summary>
        /// Uses the default string comparer, so "INT" is found but "int" or " INT" is not. It is
        /// assigned only in the static constructor.
        /// </summary>
        private static Dictionary<string, ITypeInterpreter> _typeInterpreters;


        /// <summary>
        /// A null typeString throws ArgumentNullException from the dictionary rather than returning
        /// false.
        /// </summary>
        internal static bool CheckSupported(string typeString)
        {
            return _typeInterpreters.ContainsKey(typeString);
        }

        /// <summary>
        /// Indexes the dictionary directly, so a name for which CheckSupported returns false throws
        /// KeyNotFoundException. The same instance is returned on every call. Paired names such as
        /// "TIME" and "LTIME" both return one shared object.
        /// </summary>
        internal static ITypeInterpreter GetTypeInterpreter(string typeString)
        {
            return _typeInterpreters[typeString];
        }


        /// <summary>
        /// Runs once before the first call to either method, so the map is complete before any
        /// lookup.
        /// </summary>
        static TypeInterpreters()
        {
            // The four temporal interpreters all read a 64-bit signed value with ReadLInt and
            // differ only in their formatter. Each one is registered under both the plain name and
            // the L-prefixed name.
            var localTimeInterpreter = new TypeInterpreter<long>(
                TypeReaders.ReadLInt, TimeSpanFormatter.Format);

            var localDateInterpreter = new TypeInterpreter<long>(
                TypeReaders.ReadLInt, DateTimeFormatter.FormatDate);

            var localTimeOfDayInterpreter = new TypeInterpreter<long>(
                TypeReaders.ReadLInt, DateTimeFormatter.FormatTime);

            var localDateAndTimeInterpreter = new TypeInterpreter<long>(
                TypeReaders.ReadLInt, DateTimeFormatter.FormatDateTime);

            _typeInterpreters = new Dictionary<string, ITypeInterpreter>
            {

                { "STRING",        new TypeInterpreter<string>(
                                        TypeReaders.ReadString, StringFormater.SafeEscapeString) },
                { "WSTRING",       new TypeInterpreter<string>(
                                        TypeReaders.ReadWString, StringFormater.SafeEscapeWString) },
                { "CHAR",          new TypeInterpreter<char>(
                                        TypeReaders.ReadChar, StringFormater.SafeEscapeChar) },
                { "WCHAR",         new TypeInterpreter<char>(
                                        TypeReaders.ReadWChar, StringFormater.SafeEscapeWChar) },

                { "TIME",          localTimeInterpreter },
                { "LTIME",         localTimeInterpreter },

                { "DATE",          localDateInterpreter },
                { "LDATE",         localDateInterpreter },

                { "TIME_OF_DAY",   localTimeOfDayInterpreter },
                { "LTIME_OF_DAY",  localTimeOfDayInterpreter },

                { "DATE_AND_TIME", localDateAndTimeInterpreter },
                { "LDATE_AND_TIME", localDateAndTimeInterpreter },


                { "BOOL",          new TypeInterpreter<bool>(
                                        TypeReaders.ReadBool, StringFormater.FormatDefault, StringToValueCasts.ConvertBoolString) },
                { "BBOOL",         new TypeInterpreter<bool>(
                                        TypeReaders.ReadBool, StringFormater.FormatDefault, StringToValueCasts.ConvertBoolString) },

                { "BYTE",          new TypeInterpreter<byte>(
                                        TypeReaders.ReadByte, StringFormater.FormatHex, StringToValueCasts.ConvertByteString) },
                { "WORD",          new TypeInterpreter<ushort>(
                                        TypeReaders.ReadWord, StringFormater.FormatHex, StringToValueCasts.ConvertWordString) },
                { "DWORD",         new TypeInterpreter<uint>(
                                        TypeReaders.ReadDWord, StringFormater.FormatHex, StringToValueCasts.ConvertDWordString) },
                { "LWORD",         new TypeInterpreter<ulong>(
                                        TypeReaders.ReadLWord, StringFormater.FormatHex, StringToValueCasts.ConvertLWordString) },

                { "SINT",          new TypeInterpreter<sbyte>(
                                        TypeReaders.ReadSInt, StringFormater.FormatDefault, StringToValueCasts.ConvertSIntString) },
                { "INT",           new TypeInterpreter<short>(
                                        TypeReaders.ReadInt, StringFormater.FormatDefault, StringToValueCasts.ConvertIntString) },
                { "DINT",          new TypeInterpreter<int>(
                                        TypeReaders.ReadDInt, StringFormater.FormatDefault, StringToValueCasts.ConvertDIntString) },
                { "LINT",          new TypeInterpreter<long>(
                                        TypeReaders.ReadLInt, StringFormater.FormatDefault, StringToValueCasts.ConvertLIntString) },

                { "USINT",         new TypeInterpreter<byte>(
                                        TypeReaders.ReadUSInt, StringFormater.FormatDefault, StringToValueCasts.ConvertUSIntString) },
                { "UINT",          new TypeInterpreter<ushort>(
                                        TypeReaders.ReadUInt, StringFormater.FormatDefault, StringToValueCasts.ConvertUIntString) },
                { "UDINT",         new TypeInterpreter<uint>(
                                        TypeReaders.ReadUDInt, StringFormater.FormatDefault, StringToValueCasts.ConvertUDIntString) },
                { "ULINT",         new TypeInterpreter<ulong>(
                                        TypeReaders.ReadULInt, StringFormater.FormatDefault, StringToValueCasts.ConvertULIntString) },

                { "REAL",          new TypeInterpreter<float>(
                                        TypeReaders.ReadReal, StringFormater.FormatInvariant, StringToValueCasts.ConvertRealString) },
                { "LREAL",         new TypeInterpreter<double>(
                                        TypeReaders.ReadLReal, StringFormater.FormatInvariant, StringToValueCasts.ConvertLRealString) }
            };
        }
    }
}
