using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    /// <summary>
    /// A data block described by realms instead of one binary, so the base location is passed as
    /// empty and the length as zero.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DataBlock : Block
    {
        [DataMember]
        public Realm[] Realms { get; private set; }

        public DataBlock(string blockName, uint blockNumber, long timestamp, IEnumerable<Realm> realms) 
            : base(blockName, blockNumber, string.Empty, 0, timestamp)
        {
            // ToArray takes a snapshot of the sequence; a null sequence throws
            // ArgumentNullException.
            Realms = realms.ToArray();
        }
    }
}
