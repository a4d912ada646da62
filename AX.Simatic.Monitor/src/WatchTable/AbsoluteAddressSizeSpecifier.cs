/*
 * A value type for the size letter of an absolute address and the width in bits that it implies.
 * There are six predefined instances, and Parse picks the one whose symbol equals the given text.
 * Because these are structs, Equals compares symbol and width field by field.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.Monitor.WatchTable
{
    public struct AbsoluteAddressSizeSpecifier
    {
        /// <summary>
        /// With no size letter the width is 1, the same as X, so an address such as "%M1" names a
        /// single bit.
        /// </summary>
        public static readonly AbsoluteAddressSizeSpecifier None = new AbsoluteAddressSizeSpecifier(string.Empty, 1);
        public static readonly AbsoluteAddressSizeSpecifier X = new AbsoluteAddressSizeSpecifier("X", 1);
        public static readonly AbsoluteAddressSizeSpecifier B = new AbsoluteAddressSizeSpecifier("B", 8);
        public static readonly AbsoluteAddressSizeSpecifier W = new AbsoluteAddressSizeSpecifier("W", 16);
        public static readonly AbsoluteAddressSizeSpecifier D = new AbsoluteAddressSizeSpecifier("D", 32);
        public static readonly AbsoluteAddressSizeSpecifier L = new AbsoluteAddressSizeSpecifier("L", 64);

        private static readonly List<AbsoluteAddressSizeSpecifier> All = new List<AbsoluteAddressSizeSpecifier>()
        {
            None, X, B, W, D, L
        };

        internal AbsoluteAddressSizeSpecifier(string symbol, int widthInBits)
        {
            Symbol = symbol;
            WidthInBits = widthInBits;
        }

        public string Symbol { get; }

        public int WidthInBits { get; }


        /// <summary>
        /// When no symbol matches, Find returns the default struct, which has a null symbol and
        /// width 0. The parser's pattern yields only the listed letters or an empty string.
        /// </summary>
        public static AbsoluteAddressSizeSpecifier Parse(string str)
            => All.Find(specifier => specifier.Symbol.Equals(str));
    }
}
