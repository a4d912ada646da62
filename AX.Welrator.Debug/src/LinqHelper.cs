using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Linq helper
    /// </summary>
    internal static class LinqHelper
    {
        /// <summary>
        /// ForEach like IEnumrator loop.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">List of items to iterate.</param>
        /// <param name="action">Action for each item</param>
        public static void DoForEach<T>(IEnumerable<T> source, Action<T> action)
        {
            // Runs eagerly in enumeration order; an exception from action stops the loop and
            // leaves later items unprocessed.
            foreach (T item in source)
                action(item);
        }
    }
}
