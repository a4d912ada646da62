using System;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    /// <summary>
    /// Decoded form of a direct address: area, width and position in bits.
    /// </summary>
    class DirectVariableProperties
    {
        public DirectVariableLocation Location { get; }

        public AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct.DirectArea Area
        {
            get
            {
                switch (Location)
                {
                    case DirectVariableLocation.Input:
                        return AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct.DirectArea.Input;
                    case DirectVariableLocation.Output:
                        return AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct.DirectArea.Output;
                    case DirectVariableLocation.Memory:
                        return AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct.DirectArea.Memory;

                    default:
                        // Undefined and any other location have no area, so reading Area on them
                        // throws.
                        throw new NotImplementedException();
                }
            }
        }

        public int BitWidth { get; }
        /// <summary>
        /// Offset inside of byte as written in access expression
        /// e.g. 3 for address %IX1.3
        /// </summary>
        public int LocalBitOffset { get; }
        /// <summary>
        /// Offset of the byte as written in access expression
        /// e.g. 1 for address %IX1.3 
        /// </summary>
        public int LocalByteOffset { get; }
        /// <summary>
        /// Total bit offset as calculated from local byte and bit offset
        /// e.g. 11 for address %IX1.3
        /// </summary>
        public long TotalBitOffset { get; }


        public bool IsValid { get; }
        public DirectVariableProperties(
            DirectVariableLocation location,
            int bitWidth,
            int bitOffset,
            int byteOffset,
            bool descriptionValid)
        {
            Location = location;
            BitWidth = bitWidth;
            // Only single bits may have a bit offset; wider accesses must start on a byte
            // boundary, so %IX1.3 is accepted but a word access with bit offset 3 is not.
            IsValid =
                descriptionValid &&
                bitOffset < 8 &&
                bitOffset >= 0 &&
                byteOffset >= 0 &&
                bitWidth > 0 &&
                (bitWidth == 1 || bitOffset == 0) &&
                location != DirectVariableLocation.Undefined;
            // Example: byte 1, bit 3 gives 3 + 8 * 1 = 11. The long multiply avoids overflow for
            // large byte offsets. Invalid addresses get int.MinValue in all offsets as a marker,
            // so check IsValid first.
            TotalBitOffset = IsValid ? bitOffset + 8L * byteOffset : int.MinValue;
            LocalBitOffset = IsValid ? bitOffset : int.MinValue;
            LocalByteOffset = IsValid ? byteOffset : int.MinValue;
        }
    }
}
