/*
 * Holds an exclusively opened file stream until Unlock releases it.
 */
using JetBrains.Annotations;
using System;
using System.IO;

namespace AX.App
{ 
    public interface IFileUnlockable : IDisposable
    {
        [NotNull]
        FileStream Stream { get; }

        void Unlock();
    }
}
