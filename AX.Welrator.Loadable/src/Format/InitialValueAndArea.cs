/*
 * Holds InitialValue, a byte run placed at an offset, and Area, the kind of memory a Realm belongs
 * to.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class InitialValue
    {
        [DataMember]
        public uint ByteOffset { get; private set; }

        [DataMember]
        public byte[] Bytes { get; private set; }
        
        public InitialValue(uint byteOffset, byte[] bytes)
        {
            ByteOffset = byteOffset;
            Bytes = bytes;
        }
    }

    [DataContract(Namespace = "")]
    public enum Area
    {
        Volatile,
        Retain,
        Classic
    }
}
