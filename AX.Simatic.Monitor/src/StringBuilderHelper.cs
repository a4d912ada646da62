/*
 * Reuses one StringBuilder per thread. GetStringBuilder takes the cached builder or a new one and
 * leaves the slot empty, so nested use gets separate builders. ReleaseStringBuilder returns the
 * text and caches the builder again.
 */
using System;
using System.Text;

namespace AX.Welrator.Monitor;

internal static class StringBuilderHelper
{
    private const int STRING_BUILDER_CAPACITY = 4096;

    /// <summary>
    /// ThreadStatic gives each thread its own slot, so threads never share a builder.
    /// </summary>
    [ThreadStatic] private static StringBuilder _Builder;

    public static StringBuilder GetStringBuilder()
    {
        var _builder = _Builder;
        if (_builder == null)
        {
            _builder = new StringBuilder();
        }

        _Builder = null;
        return _builder;
    }

    public static string ReleaseStringBuilder(StringBuilder builder)
    {
        var str = builder.ToString();
        // The builder is kept only if the slot is empty and its capacity is at most 4096, so
        // oversized buffers are not held.
        if (_Builder == null && builder.Capacity <= STRING_BUILDER_CAPACITY)
        {
            builder.Clear();
            _Builder = builder;
        }

        return str;
    }
}
