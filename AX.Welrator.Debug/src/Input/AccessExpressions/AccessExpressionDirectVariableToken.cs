/*
 * Turns a lexed direct-variable token such as %IX3.2 into an area, a bit width, a byte offset and
 * a bit, and uses that parse to settle the token's validity when it is built. A regular expression
 * splits the text into named parts, and two case-insensitive tables map the area letter and the
 * size letter. The numeric parts are then checked against the ranges of the result fields.
 * GetValue re-runs the same parse on each request for the properties.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    internal class AccessExpressionDirectVariableToken: AccessExpressionToken
    {
        private static readonly Regex DirectVariableRegex = new Regex(
            @"^%(?<location>I|Q|M)(?<size>X|B|W|D|L)?(?<numeric1>[0-9]+)(?:\.(?<numeric2>[0-9]+))?$",
            RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.CultureInvariant);

        private const string DirectVariablePattern = @"^%(?<location>I|Q|M)(?<size>X|B|W|D|L)?(?<numeric1>[0-9]+)(?:\.(?<numeric2>[0-9]+))?$";

        private static readonly Dictionary<string, DirectVariableLocation> _locationMap = new Dictionary<string, DirectVariableLocation>(StringComparer.OrdinalIgnoreCase)
        {
            ["I"] = DirectVariableLocation.Input,
            ["Q"] = DirectVariableLocation.Output,
            ["M"] = DirectVariableLocation.Memory,
        };

        /// <summary>
        /// Widths in bits; the empty key covers an absent size letter, whose optional group then
        /// yields an empty Value, so %I5 counts as a one-bit access.
        /// </summary>
        private static readonly Dictionary<string, int> _sizeSpecifierMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            [""] = 1,
            ["X"] = 1,
            ["B"] = 8,
            ["W"] = 16,
            ["D"] = 32,
            ["L"] = 64,
        };

        /// <summary>
        /// ExtractProperties runs inside the base-constructor call, so validity is settled at
        /// construction. Text the regex rejects, such as digits joined by '_', gives an invalid
        /// token.
        /// </summary>
        public AccessExpressionDirectVariableToken(int pos, string value, bool valid)
            : base(AccessExpressionTokenType.DirectVariable, pos, value,
                  valid && ExtractProperties(value).IsValid)
        {
        }
        public override T GetValue<T>()
        {
            if (typeof(T) == typeof(DirectVariableProperties))
            {
                // An invalid token has no properties to give and throws with its text instead.
                if (!Valid)
                    throw new System.FormatException(Value);
                return (T)(object)ExtractProperties(Value);
            }
            else
                return base.GetValue<T>();
        }

        private static DirectVariableProperties ExtractProperties(string directVariableString)
        {
            if (string.IsNullOrEmpty(directVariableString))
            {
                throw new ArgumentNullException(nameof(directVariableString));
            }

            var regexMatch = DirectVariableRegex.Match(directVariableString);

            if (!regexMatch.Success)
            {
                return new DirectVariableProperties(DirectVariableLocation.Undefined, 0, 0, 0, false);
            }

            var isValid = true;

            int bit = 0;
            int byteOffset = 0;
            int size = 0;
            DirectVariableLocation location = DirectVariableLocation.Undefined;

            try
            {
                location = _locationMap[regexMatch.Groups["location"].Value];
                size = _sizeSpecifierMap[regexMatch.Groups["size"].Value];

                long bitPos = 0;
                // TryParse fails on digit strings beyond the long range, which leaves the token
                // invalid rather than throwing.
                isValid &= long.TryParse(regexMatch.Groups["numeric1"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var byteOrBitPos);

                var hasBit = regexMatch.Groups["numeric2"].Success;
                isValid &= !hasBit || long.TryParse(regexMatch.Groups["numeric2"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out bitPos);

                // A bit address without a dot is a plain bit count: %IX13 gives byte offset 1 and
                // bit 5, since 13 / 8 = 1 and 13 % 8 = 5.
                if (size == 1 && !hasBit)
                {
                    // The bound keeps byteOffset, the count divided by 8, within int.
                    isValid &= byteOrBitPos <= (long)int.MaxValue * 8;
                    byteOffset = (int)(byteOrBitPos / 8);
                    bit = (int)(byteOrBitPos % 8);
                }
                else
                {
                    // A dotted bit is allowed only for one-bit sizes and must be 0 to 7: %QX2.3
                    // gives byte 2, bit 3, while %QB2.3 and %QX2.9 are invalid.
                    isValid &= (byteOrBitPos <= int.MaxValue) && (!hasBit || size == 1) && (bitPos < 8);
                    byteOffset = (int)byteOrBitPos;
                    bit = (int)bitPos;
                }
            }
            catch (FormatException)
            {
                isValid = false;
            }
            catch (ArithmeticException)
            {
                isValid = false;
            }

            // Partial values are still returned when isValid is false, so callers must check
            // IsValid.
            return new DirectVariableProperties(location, size, bit, byteOffset, isValid);
        }
    }
}
