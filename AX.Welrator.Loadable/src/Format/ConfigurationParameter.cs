using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    [DataContract(Namespace = "")]
    public class ConfigurationParameter
    {
        [DataMember]
        public string Name { get; internal set; }
        
        [DataMember]
        public string Value { get; internal set; }

        [DataMember]
        public string[] Pragmas { get; internal set; }
        
        public ConfigurationParameter(string name, string value, string[] pragmas)
        {
            Name = name;
            Value = value;
            Pragmas = pragmas;
        }
    }
}
