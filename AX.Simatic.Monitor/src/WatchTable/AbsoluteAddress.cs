/*
 * Holds an absolute watch address with its area, bit offset, bit length and scalar type, filled in
 * by the watch table reader.
 */
using AX.Welrator.Monitor.Models;

namespace AX.Welrator.Monitor.WatchTable
{
    public class AbsoluteAddress : UserInputAddress
    {
        public AbsoluteAddress(string name) : base(name)
        {

        }

        public AbsoluteAddressLocationPrefix Area { get; set; }
        public long BitOffset { get; set; }

        public int Length { get; set; }

        public ScalarType Type { get; set; }

        /// <summary>
        /// The result is the name followed by a colon and the type name.
        /// </summary>
        public override string UserAddress => Name + ":" + Type.Name;
    }
}
