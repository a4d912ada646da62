using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace AX.Welrator.Monitor.Formatter
{
    /// <summary>
    /// Formats numbers, characters and strings as PLC literals.
    /// </summary>
    internal static class StringFormater
    {
        internal static string FormatDefault<T>(T value) where T : IFormattable => value.ToString(null, CultureInfo.InvariantCulture);

        internal static string FormatDefault(bool value) => value ? "TRUE" : "FALSE";

        internal static string FormatInvariant<T>(T value) where T : IFormattable => value.ToString("R", CultureInfo.InvariantCulture);

        /// <summary>
        /// Bit strings are shown as hexadecimal with all their digits, e.g. a WORD 255 as 16#00FF.
        /// </summary>
        internal static string FormatHex<T>(T value) where T : IFormattable =>
            "16#" + value.ToString("X" + Unsafe.SizeOf<T>() * 2, CultureInfo.InvariantCulture);

        internal static string SafeEscapeString(string value) => "'" + Escape(value, '\'') + "'";

        internal static string SafeEscapeWString(string value) => "\"" + Escape(value, '"') + "\"";

        internal static string SafeEscapeChar(char value) => SafeEscapeString(value.ToString());

        internal static string SafeEscapeWChar(char value) => SafeEscapeWString(value.ToString());

        /// <summary>
        /// Escapes with '$' as a PLC literal does: $$, the quote, $N, $R, $T, $P and $hh (or $hhhh) for other
        /// characters that cannot be printed.
        /// </summary>
        private static string Escape(string value, char quote)
        {
            var builder = new StringBuilder();
            foreach (var c in value)
            {
                if (c == '$' || c == quote)
                {
                    builder.Append('$').Append(c);
                }
                else if (c == '\n')
                {
                    builder.Append("$N");
                }
                else if (c == '\r')
                {
                    builder.Append("$R");
                }
                else if (c == '\t')
                {
                    builder.Append("$T");
                }
                else if (c == '\f')
                {
                    builder.Append("$P");
                }
                else if (char.IsControl(c))
                {
                    builder.Append('$').Append(((int)c).ToString(quote == '"' ? "X4" : "X2", CultureInfo.InvariantCulture));
                }
                else
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }
    }
}
