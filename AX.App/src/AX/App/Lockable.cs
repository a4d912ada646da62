/*
 * Takes an exclusive lock on an existing file by opening it read-write with no sharing. On Linux
 * it also places an fcntl range lock; elsewhere the plain exclusive FileStream is the lock. The
 * returned IFileUnlockable exposes the open stream, which ZipAppPackage reads its archive from
 * once Lock has run, and Unlock ends the lock.
 */
using JetBrains.Annotations;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AX.App
{
    sealed class WindowsLockable : IFileUnlockable
    {
        public FileStream Stream { get; private set; }

        internal static IFileUnlockable New(String fileToBeLocked)
        {
            FileStream stream;
            try
            {
                stream = new FileStream(fileToBeLocked, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch
            {
                // Any failure to open, such as another process holding the file, becomes
                // FileLockedException and drops the original exception.
                throw new FileLockedException(fileToBeLocked);
            }
            return new WindowsLockable(stream);
        }

        internal WindowsLockable([CanBeNull] FileStream fs)
        {
            Stream = fs;
        }

        public void Unlock()
        {
            if (Stream != null)
            {
                Stream.Close();
                // Nulling the stream makes a second Unlock or Dispose do nothing.
                Stream = null;
            }
        }

        public void Dispose()
        {
            Unlock();
        }
    }

    sealed class FileLockedException : Exception
    {
        public FileLockedException(String filename)
            : base("file is locked: " + filename) { }
    }

    sealed class Lockable
    {
        public static IFileUnlockable LockFile(string fileToBeLocked)
        {
            if (string.IsNullOrEmpty(fileToBeLocked)) throw new ArgumentNullException(nameof(fileToBeLocked));

            if (!File.Exists(fileToBeLocked)) throw new InvalidOperationException("file does not exist");

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return global::Flock.Linux.LinuxLockable.New(fileToBeLocked);
            }
            return WindowsLockable.New(fileToBeLocked);
        }
    }
}
