/*
 * A Location that points at a whole library by its LibraryId and reports the kind Library.
 */
using System;
using AX.Text;
using JetBrains.Annotations;

namespace AX.Library
{
    [PublicAPI]
    public sealed class LibraryLocation : Location
    {
        public LibraryLocation(in LibraryId libraryId)
        {
            LibraryId = libraryId;
        }


        public LibraryId LibraryId { get; }


        public override LocationKind Kind => LocationKind.Library;


        public override bool Equals(Location other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Only an exact LibraryLocation with an equal LibraryId matches; other Location types
            // never do.
            return other.GetType() == typeof(LibraryLocation) && ((LibraryLocation) other).LibraryId.Equals(LibraryId);
        }


        public override bool Equals(object obj)
        {
            // An argument that is not a LibraryLocation becomes null through as, and so compares
            // unequal.
            return Equals(obj as LibraryLocation);
        }


        public override int GetHashCode()
        {
            return LibraryId.GetHashCode();
        }
    }
}
