/*
 * Stands in for names Predefined.DataTypes doesn't know: width 0, unsigned, and Convert always
 * throws NotImplementedException.
 */
using System;

namespace AX.Welrator.Monitor.Models
{
    public class UnknownScalarType : ScalarType
    {
        public override int BitWidth { get; }

        public UnknownScalarType(string name) : base(name, false, 
            s => throw new NotImplementedException())
        {
            BitWidth = 0;
        }
    }
}
