/*
 * One memory area of a data block: its Area kind, byte length, binary location and the initial
 * values to place in it. DataBlock keeps its content here, since its own base location is empty
 * and its length is zero.
 */
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class Realm
    {
        [DataMember]
        public Area Area { get; private set; }

        [DataMember]
        public uint BinaryLength { get; private set; }
        
        [DataMember]
        public InitialValue[] InitialValues { get; private set; }
        
        [DataMember]
        public string BinaryLocation { get; private set; }
        
        public Realm(Area area, uint binaryLength, InitialValue[] initialValues, string binaryLocation)
        {
            Area = area;
            BinaryLength = binaryLength;
            InitialValues = initialValues;
            BinaryLocation = binaryLocation;
        }
    }
}
