/*
 * Defines the bit string types BOOL, BBOOL, BYTE, WORD, DWORD and LWORD, all unsigned. Each
 * converter parses text with bool.Parse or the matching unsigned integer Parse and packs the
 * result's bytes into a long.
 */
using System;

namespace AX.Welrator.Monitor.Models
{
    public class BitTypeDefinition : ScalarType
    {
        public override int BitWidth { get; }

        /// <summary>
        /// The constructor is protected, so outside this hierarchy only the static instances below
        /// exist.
        /// </summary>
        protected BitTypeDefinition(string name, int bitWidth, Func<string, long> convert) : base(name, false, convert)
        {
            BitWidth = bitWidth;
        }

        public static BitTypeDefinition Bool = new BitTypeDefinition("BOOL", 1, GetParseBlindCastConverter<bool>(bool.Parse));
        /// <summary>
        /// BBOOL is 8 bits wide where BOOL is 1, but both parse the same way: "true" converts to 1
        /// and "false" to 0.
        /// </summary>
        public static BitTypeDefinition BBool = new BitTypeDefinition("BBOOL", 8, GetParseBlindCastConverter<bool>(bool.Parse));
        public static BitTypeDefinition Byte = new BitTypeDefinition("BYTE", 8, GetParseBlindCastConverter<byte>(byte.Parse));
        public static BitTypeDefinition Word = new BitTypeDefinition("WORD", 16, GetParseBlindCastConverter<ushort>(ushort.Parse));
        public static BitTypeDefinition DWord = new BitTypeDefinition("DWORD", 32, GetParseBlindCastConverter<uint>(uint.Parse));
        public static BitTypeDefinition LWord = new BitTypeDefinition("LWORD", 64, GetParseBlindCastConverter<ulong>(ulong.Parse));

    }
}
