using System.Runtime.Serialization;

namespace AX.Welrator.Loadable.Format
{
    /// <summary>
    /// This base clas ensures that your class always contains the current version of the assembly,
    /// so the compatibility of a loadable can always checked
    /// </summary>
    [DataContract(Namespace = "")]
    public abstract class AssemblyVersionedData
    {
        private string formatVersion;
        [DataMember]
        internal string FormatVersion
        {
            get => formatVersion;
            // Runs during deserialization; an unparsable version string throws from System.Version
            // before the major check.
            private set
            {
                var readVersionNumber = new System.Version(value).Major;
                var currentVersionNumber = new System.Version(currentVersion).Major;
                if (readVersionNumber != currentVersionNumber)
                {
                    throw new LoadableFileFormatException("The given version " + value + " is not compatible with the current version " + currentVersion + ".");
                }
                formatVersion = value;
            }
        }

        /// <summary>
        /// Must match the major version that readers accept; a file whose FormatVersion has another
        /// major part is rejected on load.
        /// </summary>
        private const string currentVersion = "0.14.0.0";

        /// <summary>
        /// New instances carry the current version, so every file written records it.
        /// </summary>
        public AssemblyVersionedData() => formatVersion = currentVersion;
    }
}
