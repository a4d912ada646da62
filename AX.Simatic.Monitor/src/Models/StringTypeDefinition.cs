/*
 * Defines the unsigned STRING and WSTRING types with fixed bit widths. IsWString marks the wide
 * variant, and Convert throws NotImplementedException.
 */
using System;

namespace AX.Welrator.Monitor.Models
{

    public sealed class StringTypeDefinition : ScalarType
    {
        public override int BitWidth { get; }
        public bool IsWString { get; }

        public StringTypeDefinition(string name, int bitWidth, bool isWString) : base(name, false, 
            s => throw new NotImplementedException())
        {
            BitWidth = bitWidth;
            IsWString = isWString;
        }

        public static StringTypeDefinition String = new StringTypeDefinition("STRING", 2048, false);
        public static StringTypeDefinition WString = new StringTypeDefinition("WSTRING", 1048896, true);

    }
}
