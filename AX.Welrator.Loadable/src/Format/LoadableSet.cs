/*
 * Root object of a loadable file, holding the blocks, debug symbol references and the producing
 * tool's version, with the format version inherited from AssemblyVersionedData. FileInfo is not a
 * data member; WelratorLoadableReader.Read(string) sets it after loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class LoadableSet : AssemblyVersionedData
    {
        [DataMember]
        public List<Block> Blocks { get; private set; }

        [DataMember]
        [Obsolete("Legacy debug information is not supported anymore starting at Jan. 2021")]
        public DebugSymbols DebugSymbols { get; private set; }

        [DataMember]
        public DebugSymbols ExtendedDebugSymbols { get; private set; }   
        
        [DataMember]
        public ProducerAssemblyVersion ProducerVersion { get; private set; }
        
        
        /// <summary>
        /// Null until FileInfo is set, as for a set built in memory or read from a stream.
        /// </summary>
        public string LoadLocation => FileInfo?.Directory?.FullName;

        public FileInfo FileInfo { get; internal set; }

        public LoadableSet(List<Block> blocks, DebugSymbols extendedDebugSymbols, ProducerAssemblyVersion producerAssemblyVersion)
        {
            Blocks = blocks;
            ExtendedDebugSymbols = extendedDebugSymbols;   
            // Only construction checks for null; a deserialized set takes ProducerVersion from the
            // file, because the serializer does not run this constructor.
            ProducerVersion = producerAssemblyVersion ?? throw new ArgumentNullException(nameof(producerAssemblyVersion));
        }
    }

}
