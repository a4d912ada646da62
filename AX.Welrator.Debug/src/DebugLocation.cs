using AX.Welrator.Debug.Addresses;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Class for PLC debugging location. 
    /// This can be either a source code and line number location or code execution location.
    /// </summary>
    public class DebugLocation
    {
        /// <summary>
        /// Primary <see cref="DebugLocation"/> constructor.
        /// </summary>
        internal DebugLocation(string name ,SourceLocation location)
        {
            // Name is only a display label; symbol lookups use SourceLocation alone.
            Name = name;
            SourceLocation = location;
        }
        /// <summary>
        /// Location name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Source location with child function, file name and line number and code location.
        /// </summary>
        internal SourceLocation SourceLocation { get; }
    }
}
