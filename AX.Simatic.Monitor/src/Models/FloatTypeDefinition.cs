/*
 * Defines floating point types by their exponent and significand widths; both types are signed.
 * Text is parsed with float.Parse or double.Parse, and the IEEE bits go into the low bytes of a
 * long.
 */
using System;

namespace AX.Welrator.Monitor.Models
{
    public class FloatTypeDefinition : ScalarType
    {
        public int ExponentWidth { get; }
        public int SignificandWidth { get; }

        /// <summary>
        /// Adds one sign bit to the two field widths: REAL gives 8 + 23 + 1 = 32 and LREAL gives 11
        /// + 52 + 1 = 64.
        /// </summary>
        public override int BitWidth => ExponentWidth + SignificandWidth + 1;

        protected FloatTypeDefinition(string name, int expWidth, int sigWidth, Func<string, long> convert) :
            base(name, true, convert)
        {
            ExponentWidth = expWidth;
            SignificandWidth = sigWidth;
        }

        public static FloatTypeDefinition Real = new FloatTypeDefinition("REAL", 8, 23, GetParseBlindCastConverter<float>(float.Parse));
        public static FloatTypeDefinition LReal = new FloatTypeDefinition("LREAL", 11, 52, GetParseBlindCastConverter<double>(double.Parse));

    }
}
