/*
 * Turns an attribute id into a readable name. A static table is filled once from the names of both
 * attribute enums, and ids with no entry fall back to a hex form.
 */
using System;
using System.Collections.Generic;

namespace AX.Welrator.OMS.Commons
{
    public static class AttributeIdToName
    {
        static readonly Dictionary<AttributeId, String> _Names = new Dictionary<AttributeId, string>(600);

        public static string GetVariableName(AttributeId id)
        {
            String str;
            if (!_Names.TryGetValue(id, out str))            
            {
                // Unnamed ids below 65535 get four hex digits, e.g. 0x1234 gives "0x1234". All
                // others are split into upper and lower 16 bits, e.g. 0x00020005 gives
                // "0x0002:0005" and 65535 gives "0x0000:FFFF".
                if ((UInt32)id < 65535)
                    str = $"0x{(UInt32)id:X4}";
                else
                    str = $"0x{((UInt32)id) >> 16:X4}:{((UInt32)id) & 0xFFFF:X4}";                
            }
            return str;
        }

        static void AddNames<T>() where T: struct
        {
            foreach(T v in Enum.GetValues(typeof(T)))
            {
                // Each value is boxed and unboxed as AttributeId, so values of either enum become
                // keys in one table. A later value with the same number overwrites the earlier
                // name.
                _Names[(AttributeId)(object)v] = v.ToString();
            }
        }

        static AttributeIdToName()
        {
            AddNames<HardwareAttributeIds>();
            // AttributeId names are added after the hardware names, so for a shared number the
            // AttributeId name wins. The three entries below then replace generated names with
            // dotted forms.
            AddNames<AttributeId>();
            _Names[AttributeId.Binding_Binding_Mode] = "Binding.Binding_Mode";
            _Names[AttributeId.Binding_Binding_ID] = "Binding.Binding_ID";
            _Names[AttributeId.AdditionalMac_MACData] = "AdditionalMac.MACData";
        }
    }
}
