using AX.Welrator.Monitor.Models;
using CsvHelper.Configuration;
using System;

namespace AX.Welrator.Monitor.WatchTable
{
    public class WatchTableAddressDto
    {
        public string Name { get; set; }

        public ScalarType Type { get; set; }
    }

    internal sealed class WatchTableAddressDtoMap : ClassMap<WatchTableAddressDto>
    {
        public WatchTableAddressDtoMap()
        {
            Map(m => m.Name).Index(0);
            // Type names are matched in upper case; an empty or missing field gives a null type,
            // while an unlisted name gives an UnknownScalarType.
            Map(m => m.Type).Index(1).Convert(s => {
                var str = s.Row.GetField(1)?.ToUpper();
                if (String.IsNullOrEmpty(str))
                {
                    return null;
                }
                return Predefined.DataTypes[str];
            });
        }
    }
}
