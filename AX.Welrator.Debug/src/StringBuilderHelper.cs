/*
 * Keeps one StringBuilder per thread for reuse. GetStringBuilder hands out the cached builder, or
 * a new one, and empties the slot. ReleaseStringBuilder returns the text and caches the cleared
 * builder only if the slot is empty and its capacity is at most 4096.
 */
using System;
using System.Text;

namespace AX.Welrator.Debug
{
    static class StringBuilderHelper
    {
        const int STRING_BUILDER_CAPACITY = 4096;

        /// <summary>
        /// Thread-static, so each thread has its own slot and no locking is needed.
        /// </summary>
        [ThreadStatic]
        static StringBuilder? _Builder;

        public static StringBuilder GetStringBuilder()
        {
            StringBuilder builder = _Builder ?? new StringBuilder();
            _Builder = null;
            return builder;
        }

        public static string ReleaseStringBuilder(StringBuilder builder)
        {
            string result = builder.ToString();

            if (_Builder == null && builder.Capacity <= STRING_BUILDER_CAPACITY)
            {
                builder.Clear();

                _Builder = builder;
            }

            return result;
        }
    }
}
