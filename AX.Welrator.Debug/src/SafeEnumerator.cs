using System;
using System.Collections.Generic;

namespace AX.Welrator.Debug
{
    /// <summary>
    /// Safe enumerator, use with C# using statement.
    /// </summary>
    internal class SafeEnumerator<T> : IDisposable
    {
        IEnumerator<T> _enumerator;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enumerator">Enumerator</param>
        public SafeEnumerator(IEnumerator<T> enumerator)
            : base()
        {
            if (enumerator is null)
                throw new ArgumentNullException(nameof(enumerator));

            _enumerator = enumerator;
            // Set to true before the first MoveNext so that call actually advances. After
            // construction CurrentItem holds the first element, or the wrapper is already
            // exhausted when the sequence is empty.
            CurrentItemAvailable = true;
            MoveNext();
        }

        /// <summary>
        /// Get current item
        /// </summary>
        public T CurrentItem { get; private set; }

        /// <summary>
        /// Is current item available?
        /// </summary>
        public bool CurrentItemAvailable { get; private set; }

        /// <summary>
        /// Dispose this object
        /// </summary>
        public void Dispose()
        {
            // After disposal MoveNext always returns false and never touches the disposed
            // enumerator.
            CurrentItemAvailable = false;
            CurrentItem = default;
            _enumerator.Dispose();
        }

        /// <summary>
        /// Move to next data, should be called until false is returned.
        /// </summary>
        /// <returns>true, if next item was found. false, if no more data</returns>
        public bool MoveNext()
        {
            // Once exhausted the wrapper stays exhausted; the inner enumerator is not asked again.
            if (!CurrentItemAvailable)
                return false;

            if (_enumerator.MoveNext())
            {
                CurrentItem = _enumerator.Current;
                return true;
            }
            else
            {
                CurrentItem = default;
                CurrentItemAvailable = false;
                return false;
            }
        }
    }
}
