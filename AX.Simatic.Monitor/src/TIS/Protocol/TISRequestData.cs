using System;
using System.Collections.Generic;
using System.Linq;


namespace AX.Welrator.Monitor.TIS.Protocol
{
    /// <summary>
    /// Encoded request and trigger bytes together with where each element lands in the result.
    /// </summary>
    public class TISRequestData
    {
        private readonly IEnumerable<(int, int, object, ResultElementType)> m_ResultOffsets;

        public TISRequestData(byte[] request, byte[] trigger,
            IEnumerable<(int offset, int width, object data, ResultElementType description)> resultOffsets)
        {
            Request = request;
            Trigger = trigger;
            m_ResultOffsets = resultOffsets;
        }

        public byte[] Request { get; }

        public byte[] Trigger { get; }

        /// <summary>
        /// Specifies the offset inside the result.
        /// When an element with the given ResultElementType is not existing a exception is thrown.
        /// </summary>
        public int GetOffset(ResultElementType description)
        {
            // Single throws if there is no match or more than one, so each description must occur
            // exactly once.
            return m_ResultOffsets.Single(z => z.Item4 == description).Item1;
        }


        /// <summary>
        /// Specifies the offset inside the result.
        /// When no element is found with the given parameters a exception is thrown.
        /// </summary>
        public int GetOffset(ResultElementType description, object targetData)
        {
            // targetData is compared by reference through object ==, so an equal but distinct
            // value, or a boxed number, does not match.
            return m_ResultOffsets.Single(z => z.Item4 == description && z.Item3 == targetData).Item1;
        }

        /// <summary>
        /// Searches for the first matching element with specified an matching descriptor and a specific containing data. 
        /// </summary>
        /// <exception cref="InvalidOperationException">No element matching <paramref name="description"/> and given parameters found.</exception>
        internal int GetOffset(ResultElementType description, Func<object, bool> check)
        {
            // Throws on no match or on several matches, not only on a missing one.
            return m_ResultOffsets.Single(z => z.Item4 == description && check(z.Item3)).Item1;
        }
    }
}
