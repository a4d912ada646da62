/*
 * Ends a transaction when disposed by calling the given callback with true, or with false after
 * Abort. Dispose clears the callback afterwards, so a later Dispose does nothing. Abort throws
 * ObjectDisposedException once disposed. The finalizer also calls Dispose, so an undisposed,
 * non-aborted transaction is committed on the finalizer thread.
 */
using System;

namespace AX.Welrator.OMS.Utils.SessionHandling
{
    internal sealed class Transaction : ITransaction, IDisposable
    {
        private Action<bool> endTransaction;

        public Transaction(Action<bool> endTransaction)
        {
            this.endTransaction = endTransaction ?? throw new ArgumentNullException(nameof(endTransaction));
            IsAborted = false;
        }

        public bool IsAborted { get; private set; }

        public void Abort()
        {
            if (endTransaction == null)
            {
                throw new ObjectDisposedException(nameof(Transaction));
            }
            IsAborted = true;
        }

        public void Dispose()
        {
            endTransaction?.Invoke(!IsAborted);
            endTransaction = null;
            GC.SuppressFinalize(this);
        }

        ~Transaction()
        {
            Dispose();
        }
    }
}
