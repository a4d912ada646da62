/*
 * Recognises absolute addresses: a '%', then an area letter I, Q or M, an optional size letter X,
 * B, W, D or L, a byte number, and an optional bit index from 0 to 7. ExtractProperties decodes a
 * matching string into its area, size specifier and offset in bits.
 */
using System;
using System.Text.RegularExpressions;

namespace AX.Welrator.Monitor.WatchTable
{
    public static class AbsoluteAddressParser
    {
        public static bool IsValid(string str) => Match(str).Success;


        private static string RegExPattern = @"^%(?<location>I|Q|M)(?<size>X|B|W|D|L)?(?<numeric1>[0-9]+)(?:\.(?<numeric2>[0-7]){1})?$";

        /// <summary>
        /// This checks only the prefix, so a string marked this way can still fail IsValid.
        /// </summary>
        public static bool isMarkedAsAbsoluteAddress(string str) => str.StartsWith("%");

        internal static Match Match(string str) => Regex.Match(str, RegExPattern);
        public static (AbsoluteAddressLocationPrefix location, AbsoluteAddressSizeSpecifier size, long bitOffset)
            ExtractProperties(string str)
        {
            // Callers must check IsValid first, because on a non-matching string Enum.Parse
            // receives an empty value and throws.
            var match = Regex.Match(str, RegExPattern);
            var areaPrefix = (AbsoluteAddressLocationPrefix)Enum.Parse(typeof(AbsoluteAddressLocationPrefix), match.Groups["location"].Value);
            var sizeSpecifier = AbsoluteAddressSizeSpecifier.Parse(match.Groups["size"].Value);
            var byteOffset = int.Parse(match.Groups["numeric1"].Value);
            var hasBitOffset = match.Groups["numeric2"].Success;

            long totalOffset = 0;
            // Both branches turn the byte number into bits, and the bit index is added only when
            // one is present. For example, "%MX3.5" gives 3*8+5 = 29, and "%MW4" gives 32.
            if (!hasBitOffset && (sizeSpecifier.Equals(AbsoluteAddressSizeSpecifier.None) || sizeSpecifier.Equals(AbsoluteAddressSizeSpecifier.X)))
            {
                totalOffset += byteOffset * 8L;
            }
            else
            {
                totalOffset += byteOffset * 8L; // the numerical value is a byte offset
                totalOffset += hasBitOffset ? int.Parse(match.Groups["numeric2"].Value) : 0; // if a second integer exists, then the bit index
            }
            return (areaPrefix, sizeSpecifier, totalOffset);
        }
    }
}
