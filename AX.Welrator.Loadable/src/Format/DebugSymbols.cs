using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    /// <summary>
    /// Points to a separate debug symbol file and the code that authenticates it.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DebugSymbols
    {
        /// <summary>
        /// referenced debug symbol file
        /// </summary>
        [DataMember]
        public string DebugSymbolsLocation { get; private set; }
        
        /// <summary>
        /// Authentication code for the debug symbols
        /// </summary>
        [DataMember]
        public byte[] HMac { get; private set; }
        
        /// <summary>
        /// Both values are stored as given; nothing is checked here.
        /// </summary>
        public DebugSymbols(string debugSymbolsLocation, byte[] hMac)
        {
            this.DebugSymbolsLocation = debugSymbolsLocation;
            this.HMac = hMac;
        }
    }
}
