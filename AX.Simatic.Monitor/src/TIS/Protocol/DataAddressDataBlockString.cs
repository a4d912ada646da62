using System;

namespace AX.Welrator.Monitor.TIS.Protocol
{
    /// <summary>
    /// Data address type to access a string in a DB
    /// </summary>
    public class DataAddressDataBlockString : DataAddressDataBlock, IEquatable<DataAddressDataBlockString>
    {
        /// <summary>
        /// is the string a wide character string?
        /// </summary>
        public bool IsWString { get; }

        /// <summary>
        /// <see cref="DataAddressDataBlockString"/>
        /// </summary>
        /// <param name="blockNumber"></param>
        /// <param name="offset"></param>
        /// <param name="bitWidth"></param>
        /// <param name="isWString">is wide character string?</param>
        /// <param name="checkSignature"></param>
        public DataAddressDataBlockString(int blockNumber, int offset, int bitWidth, bool isWString, bool checkSignature = true) : base(blockNumber, offset, bitWidth, checkSignature)
        {
            IsWString = isWString;
        }

        /// <summary>
        /// Double dispatch so the visitor receives the string address type.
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
        /// IsWString is not compared, so a string and a wide string at the same address are equal
        /// here.
        /// </summary>
        public bool Equals(DataAddressDataBlockString other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(other, this))
            {
                return true;
            }

            return base.Equals(other);
        }
    }
}
