/*
 * Records which tool, and which informational version of its assembly, produced a loadable set.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class ProducerAssemblyVersion
    {
        [DataMember]
        public string Version { get; private set; }
        [DataMember]
        public string ToolName { get; private set; }

        public ProducerAssemblyVersion(string producerToolName, Assembly? producerAssembly = null)
        {
            // Without an explicit assembly, the assembly whose method called this constructor
            // supplies the version; calling through a helper in another assembly therefore reports
            // that helper's assembly.
            producerAssembly ??= Assembly.GetCallingAssembly();
            var infoVersion = producerAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            Version = infoVersion.InformationalVersion;
            ToolName = producerToolName ?? throw new ArgumentNullException(nameof(producerToolName));
        }
    }
}
