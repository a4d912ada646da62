using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    /// <summary>
    /// Data address type to access an array in a DB
    /// </summary>
    public class DataAddressDataBlockArray : DataAddressDataBlock, IEquatable<DataAddressDataBlockArray>
    {
        /// <summary>
        /// <see cref="DataAddressDataBlockArray"/>
        /// </summary>
        /// <param name="blockNumber"></param>
        /// <param name="offset"></param>
        /// <param name="bitWidth"></param>
        /// <param name="checkSignature"></param>
        public DataAddressDataBlockArray(int blockNumber, int offset, int bitWidth, bool checkSignature = true) : base(blockNumber, offset, bitWidth, checkSignature)
        {
        }

        /// <summary>
        /// Double dispatch: passes this exact type to the visitor so the array overload is chosen.
        /// </summary>
        public override void Visit<TData>(IRequestVisitor<TData> visitor, TData data)
        {
            if (visitor == null)
            {
                throw new ArgumentNullException(nameof(visitor));
            }

            visitor.Accept(data, this);
        }

        /// <summary>
        /// Equality adds nothing beyond the base block address fields.
        /// </summary>
        public bool Equals(DataAddressDataBlockArray other)
        {
            return base.Equals(other);
        }
    }
}
