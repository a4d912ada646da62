/*
 * Places and releases Linux open-file-description write locks through libc fcntl, so an opened
 * file is also locked against other fcntl lock users. LinuxLockable pairs a stream opened without
 * sharing with a LinuxRangeLock over it. LinuxRangeLock takes the lock in its constructor and
 * issues the matching unlock from Dispose, and failed fcntl calls raise RangeLockException
 * carrying the errno.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;

namespace Flock
{
    public class RangeLockException : Exception
    {
        /// <summary>
        /// errorCode is the errno read after the failed fcntl call.
        /// </summary>
        public RangeLockException(int errorCode)
        {
            ErrorCode = errorCode;
        }
        public int ErrorCode { get; set; }
    }
}

namespace Flock.Linux
{
    internal sealed class LinuxLockable : AX.App.IFileUnlockable
    {
        private LinuxRangeLock rangeLock { get; set; }
        private System.IO.FileStream stream { get; set; }

        System.IO.FileStream AX.App.IFileUnlockable.Stream => stream;

        public LinuxLockable(LinuxRangeLock rangeLock, System.IO.FileStream stream)
        {
            this.rangeLock = rangeLock;
            this.stream = stream;
        }

        internal static AX.App.IFileUnlockable New(string fileToBeLocked)
        {
            var stream = new System.IO.FileStream(fileToBeLocked, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            // Start 0 and length 0 lock from the first byte to the end of file, including bytes
            // appended later, and the constructor blocks until no other holder conflicts.
            return new LinuxLockable(new LinuxRangeLock(stream, 0, 0), stream);
        }

        /// <summary>
        /// Releases only the range lock; the stream stays open and is handed on through Stream.
        /// Calling this again has no effect.
        /// </summary>
        public void Unlock()
        {
            rangeLock?.Dispose();
            rangeLock = null;
        }

        public void Dispose()
        {
            Unlock();
        }
    }

    public class Native
    {
        /// <summary>
        /// The OFD command ties the lock to the open file description instead of the process, so it
        /// also conflicts with other descriptors in this process; the W suffix makes the call wait.
        /// </summary>
        public const int F_OFD_SETLKW = 38;
        public const int F_SETLKW = 7;

        public const short F_UNLCK = 2;
        public const short F_WRLCK = 1;

        public const short SEEK_SET = 0;

        [DllImport("libc", SetLastError = true, EntryPoint = "fcntl")]
        public static extern int Fcntl(int fd, int cmd, ref LinuxFlockStruct lockInfo);

        [DllImport("libc.so.6", EntryPoint = "getpid")]
        public static extern int getpid();

        /// <summary>
        /// Fields follow the order of the C struct flock, which the P/Invoke marshals field by
        /// field.
        /// </summary>
        public struct LinuxFlockStruct
        {
            public short l_type;
            public short l_whence;
            public long l_start;
            public long l_len;
            public int l_pid;
        }
    }

    /// <summary>
    /// Takes a blocking write lock on a byte range at construction and releases it on dispose;
    /// otherwise the lock ends when the file is closed.
    /// </summary>
    public class LinuxRangeLock : IDisposable
    {
        private readonly int fd;
        private readonly long start;
        private readonly long length;
        private bool disposedValue;

        public LinuxRangeLock(System.IO.FileStream stream, long start, long length)
        {
            this.start = start;
            this.length = length;

            // l_pid must be zero for OFD lock commands.
            var flockStruct = new Native.LinuxFlockStruct()
            {
                l_type = Native.F_WRLCK,
                l_whence = Native.SEEK_SET,
                l_start = this.start,
                l_len = this.length,
                l_pid = 0
            };

            // The raw descriptor number is taken from the handle; without a handle fd becomes -1,
            // which fcntl rejects, so a RangeLockException follows.
            fd = stream.SafeFileHandle?.DangerousGetHandle().ToInt32() ?? -1;

            // SetLastError on the import lets GetLastWin32Error return the errno of this call.
            if (Native.Fcntl(fd, Native.F_OFD_SETLKW, ref flockStruct) != 0)
            {
                throw new RangeLockException(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// The finalizer does not call fcntl, as the descriptor may already be closed; a leaked
        /// instance's lock ends when its file is closed.
        /// </summary>
        ~LinuxRangeLock()
        {
            Dispose(false);
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only an explicit Dispose unlocks; finalization just marks the instance disposed.
                if (disposing) ReleaseLock();
                disposedValue = true;
            }
        }

        #endregion
        private void ReleaseLock()
        {
            if (fd == -1) return;

            var flockStruct = new Native.LinuxFlockStruct()
            {
                l_type = Native.F_UNLCK, // unlock
                l_whence = Native.SEEK_SET,
                l_start = start,
                l_len = length,
                l_pid = 0
            };

            // Unlocking uses the same start and length as the lock, so exactly the locked range is
            // released.
            if (Native.Fcntl(fd, Native.F_OFD_SETLKW, ref flockStruct) != 0)
            {
                throw new RangeLockException(Marshal.GetLastWin32Error());
            }
        }
    }
}
