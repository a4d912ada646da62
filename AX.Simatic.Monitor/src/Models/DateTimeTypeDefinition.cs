/*
 * Defines the time and date types, all unsigned and each declared 64 bits wide (8 * 8). Convert
 * throws NotImplementedException for every one of them. The constructor is public, so more
 * instances can be made with other widths. ScalarType.Equals compares only the runtime type and
 * the name, so such an instance still equals the predefined one with the same name.
 */
using System;

namespace AX.Welrator.Monitor.Models
{

    public sealed class DateTimeTypeDefinition : ScalarType
    {
        public override int BitWidth { get; }

        public DateTimeTypeDefinition(string name, int bitWidth) : base(name, false,
            s => throw new NotImplementedException())
        {
            BitWidth = bitWidth;
        }

        /// <summary>
        /// All eight entries share the same 64-bit width, the plain forms as well as their
        /// L-prefixed counterparts.
        /// </summary>
        public static DateTimeTypeDefinition Time = new DateTimeTypeDefinition("TIME", 8 * 8);
        public static DateTimeTypeDefinition LTime = new DateTimeTypeDefinition("LTIME", 8 * 8);
        public static DateTimeTypeDefinition Date = new DateTimeTypeDefinition("DATE", 8 * 8);
        public static DateTimeTypeDefinition LDate = new DateTimeTypeDefinition("LDATE", 8 * 8);
        public static DateTimeTypeDefinition TimeOfDay = new DateTimeTypeDefinition("TIME_OF_DAY", 8 * 8);
        // ReSharper disable once InconsistentNaming
        public static DateTimeTypeDefinition LTimeOfDay = new DateTimeTypeDefinition("LTIME_OF_DAY", 8 * 8);
        public static DateTimeTypeDefinition DateAndTime = new DateTimeTypeDefinition("DATE_AND_TIME", 8 * 8);
        // ReSharper disable once InconsistentNaming
        public static DateTimeTypeDefinition LDateAndTime = new DateTimeTypeDefinition("LDATE_AND_TIME", 8 * 8);

    }
}
