/*
 * Holds an integer literal token and decides at construction whether its text converts to a long,
 * so Valid already reflects range and digit errors. Plain and signed literals are parsed after
 * their underscores are removed. Radix literals are split at '#': the base is read in decimal and
 * the digits are accumulated with overflow checks. The converted value is cached lazily and handed
 * out through GetValue<long>.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    internal class AccessExpressionNumberToken : AccessExpressionToken
    {
        private static readonly Regex _signedIntRegex = new Regex(@"^(?<sign>[+-]?)(?<digits>[0-9]+)$");
        private Lazy<long> _LongValue;
        /// <summary>
        /// '_' maps to a negative value so ReadInt skips it. Letters stop at f, so any higher
        /// letter throws KeyNotFoundException, which IsValidValue turns into an invalid token.
        /// </summary>
        private static Dictionary<char, int> _DigitMap = new Dictionary<char, int>() {
                {'_', int.MinValue},
                {'0', 0x0}, {'1', 0x1}, {'2', 0x2}, {'3', 0x3}, {'4', 0x4}, {'5', 0x5}, {'6', 0x6}, {'7', 0x7}, {'8', 0x8}, {'9', 0x9}, 
                {'a', 0xa}, {'b', 0xb}, {'c', 0xc}, {'d', 0xd}, {'e', 0xe}, {'f', 0xf}, {'A', 0xa}, {'B', 0xb}, {'C', 0xc}, {'D', 0xd}, {'E', 0xe}, {'F', 0xf}
        };

        public AccessExpressionIntTokenType IntType { get; }

        public AccessExpressionNumberToken(AccessExpressionIntTokenType intType, int pos, string value, bool valid) :
            base(AccessExpressionTokenType.Number, pos, value, valid && IsValidValue(intType, value))
        {
            IntType = intType;
            // The parse in the constructor only validates; the value kept here is computed again
            // on first request and then reused.
            _LongValue = new Lazy<long>(() => ReadValue(IntType, Value));
        }

        private static bool IsValidValue(AccessExpressionIntTokenType intType, string value)
        {
            try
            {
                ReadValue(intType, value);
                return true;
            }
            catch
            {
                // Any exception, including overflow, an unmapped digit or an unsupported int type,
                // counts as invalid.
                return false;
            }
        }

        public override T GetValue<T>()
        {
            if (typeof(T) == typeof(long))
            {
                if (!Valid)
                    throw new System.FormatException(Value);
                return (T)(object)this._LongValue.Value;
            }
            else
                return base.GetValue<T>();
        }

        private static long ReadValue(AccessExpressionIntTokenType type, string value)
        {
            switch (type)
            {
                case AccessExpressionIntTokenType.UnsignedInt:
                case AccessExpressionIntTokenType.SignedInt:
                    // HINT: digit placeholders may only be surrounded by digits. That means that '+_' or '_-_133_7', when removing the underscores,
                    // would yield a valid int. We need to check the location of the digit placeholders to detect the error.
                    return long.Parse(value.Replace("_", ""), System.Globalization.CultureInfo.InvariantCulture);
                case AccessExpressionIntTokenType.RadixInt:
                    {
                        // HINT: Thanks to how .Lex() creates the string, valid radix notations will not contain negative parameters. (but N#-13 will)
                        var valueSpan = value.AsSpan();
                        var sharpPos = value.IndexOf('#');
                        if (sharpPos <= 0)
                            throw new FormatException("radix marker missing");
                        // The base is read as decimal: "16#FF" gives radix 16 and then 15 * 16 +
                        // 15 = 255.
                        var radix = ReadInt(value, valueSpan, 0, sharpPos, 10);
                        // Only bases 2 through 16 are accepted, the range the digit table can
                        // spell.
                        if (radix < 2 || radix > 16)
                            throw new FormatException("invalid radix");
                        return ReadInt(value, valueSpan, sharpPos + 1, valueSpan.Length, radix);
                    }
                default:
                    throw new NotImplementedException($"{type}");
            }
        }

        private static long ReadInt(string value, ReadOnlySpan<char> valueSpan, int start, int endExcl, long radix)
        {
            long result = 0;
            for (int charPos = start; charPos < endExcl; ++charPos)
            {
                var digit = _DigitMap[valueSpan[charPos]];
                // A digit must be below the radix, e.g. "2#102" fails on its '2'; the negative
                // value of the '_' placeholder passes this test.
                if (digit >= radix)
                    throw new FormatException($"digit '{valueSpan[charPos]}' out of range");
                if (digit >= 0)
                {
                    // checked makes a value beyond long.MaxValue throw OverflowException instead
                    // of wrapping.
                    result = checked(result * radix);
                    result = checked(result + digit);
                }
            }

            return result;
        }
    }
}
