/*
 * Defines the unsigned types CHAR (8 bits) and WCHAR (16 bits). Convert throws
 * NotImplementedException for both, so text can't be turned into a character value here.
 */
using System;

namespace AX.Welrator.Monitor.Models
{
    public class CharTypeDefinition : ScalarType
    {
        public override int BitWidth { get; }

        public CharTypeDefinition(string name, int bitWidth) : base(name, false,
            s => throw new NotImplementedException())
        {
            BitWidth = bitWidth;
        }

        public static CharTypeDefinition Char = new CharTypeDefinition("CHAR", 8);
        public static CharTypeDefinition WChar = new CharTypeDefinition("WCHAR", 16);

    }
}
