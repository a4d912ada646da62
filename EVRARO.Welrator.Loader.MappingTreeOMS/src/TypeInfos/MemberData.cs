/*
 * Wraps one debug-symbol member and presents it in the shape the type mappings use: a type-name
 * key, bit width and offset, element count and OMS array dimensions. The constructor unwraps
 * arrays, so TypeName names the element type and the dimensions are kept for later. Flags the
 * debug info lacks are fixed constants, and LID can still be set after construction.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics;
using AX.Welrator.DebugInfo.Access;
using Managed = Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
    [DebuggerDisplay("{Name} : {TypeName}  width={Width} offset={Offset}  LID={LID}")]
    internal sealed class MemberData
    {
        private const string c_BOOL = "BOOL";
        private readonly IReadOnlyList<DIDimension>? m_Dimensions;

        private DICompositeMember DebugSymbol { get; }

        public string Name => DebugSymbol.Name;

        public string TypeName { get; }

        /// <summary>
        /// Full name of the composite type behind the member, looking through one array or
        /// reference level; it is null for any other type. Structure builders and the generator's
        /// member-path walk use it to find the nested type's mapping.
        /// </summary>
        public string StructTypeName 
        {
            get
            {
                var type = DebugSymbol.Type;
                var elementType = type is DIArrayType arrayType ? arrayType.ElementType
                                : type is DIRefType refType ? refType.ReferencedType : type;
                return elementType is DICompositeType compositeType ? compositeType.FullName() : null;
            }
        }

        /// <summary>
        /// Bit size of the whole member type, so for an array it covers every element; callers
        /// divide it by ElementCount.
        /// </summary>
        public uint Width => DebugSymbol.Type.BitSize;

        public uint Offset => DebugSymbol.RelativeBitOffset;

        public bool IsArray => m_Dimensions != null;

        /// <summary>
        /// Product of all dimension counts, with the last dimension of a BOOL array first rounded
        /// up to whole bytes. Example: a 3 by 10 BOOL array gives 10 rounded to 16, times 3 = 48. A
        /// non-array counts as 1, and the checked multiplication throws OverflowException on
        /// overflow.
        /// </summary>
        public uint ElementCount
        {
            get
            {
                if (m_Dimensions == null)
                    return 1;
                var lastIndex = m_Dimensions.Count - 1;
                var count = m_Dimensions[lastIndex].ElementCount;
                if (c_BOOL.Equals(TypeName, StringComparison.OrdinalIgnoreCase))
                    count = RoundUpByte(count);
                for (var i = 0; i < lastIndex; i++)
                    count = checked(count * m_Dimensions[i].ElementCount);
                return count;
            }
        }

        /// <summary>
        /// Builds a new OMS dimension array on each read, copying every lower bound and element
        /// count; it is null for non-arrays.
        /// </summary>
        public Managed.ArrayDimension[]? Dimensions
        {
            get
            {
                if (m_Dimensions == null)
                    return null;
                var dims = new Managed.ArrayDimension[m_Dimensions.Count];
                var i = 0;
                foreach (var dim in m_Dimensions)
                    dims[i++] = new Managed.ArrayDimension(dim.Lower, dim.ElementCount);
                return dims;
            }
        }

        public UInt32 LID { get; set; }

        public bool IsRetain => false;   // not available in debug info
        public bool IsClassic => false; // not available in debug info
        public bool HmiAccessible => true;  // not available in debug info
        public bool HmiVisible => true;  // not available in debug info
        public bool HmiReadonly => false;  // not available in debug info
        public bool HmiCached => false;  // not available in debug info

        public MemberData(DICompositeMember debugSymbol, uint lid = 0)
        {
            DebugSymbol = debugSymbol;
            LID = lid;

            if (debugSymbol.Type is DIArrayType arrayType)
            {
                TypeName = GetPlusTypeName(arrayType.ElementType);
                m_Dimensions = arrayType.Dimensions;
            }
            else
            {
                TypeName = GetPlusTypeName(debugSymbol.Type);
            }
        }

        /// <summary>
        /// Maps string, reference and composite types to the fixed keys the mappings switch on. Any
        /// other type keeps its debug name, which then selects the OMS scalar type.
        /// </summary>
        private static string GetPlusTypeName(DIType type)
        {
            return type is DIStringType stringType ? (stringType.IsWString ? @"WSTRING" : @"STRING") 
                 : type is DIRefType ? @"REF"
                 : type is DICompositeType ? @"STRUCT"
                 : type.Name;
        }

        /// <summary>
        /// Rounds up to a multiple of 8 by adding 7 and clearing the low three bits: 10 becomes 16,
        /// 8 stays 8 and 0 stays 0.
        /// </summary>
        private static uint RoundUpByte(uint value)
        {
            const uint byteSize = 8;
            const uint mask = ~(byteSize - 1);

            return (value + byteSize - 1) & mask;
        }
    }
}
