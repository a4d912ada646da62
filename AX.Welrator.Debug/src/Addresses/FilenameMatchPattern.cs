/*
 * Splits a path on both slash kinds, dropping empty segments, and scores two paths by comparing
 * their segments from the file name backwards.
 */
using System;

namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// Reformats a Filename into its parts with different scoring methods. Used to find filenames in the debug info.
    /// </summary>
    internal record FilenameMatchPattern(string[] Parts, string Filename)
    {
        public static FilenameMatchPattern GetPattern(string filename)
        {
            return new FilenameMatchPattern(filename.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries), filename);
        }

        public int GetMatchLevel(FilenameMatchPattern other)
        {
            if (other == null) throw new ArgumentNullException("other");
            return GetMatchLevel(this, other);
        }

        private static int GetMatchLevel(FilenameMatchPattern a, FilenameMatchPattern b)
        {
            int score = 0;

            (string[] aParts, string aFilename) = a;

            // Only the shared suffix length is compared, so a relative path can match a longer
            // absolute one.
            int pathCompareCount = Math.Min(aParts.Length, b.Parts.Length);

            for (int i = 0; i < pathCompareCount; i++)
            {
                var aSeg = aParts[aParts.Length - i - 1];
                var bSeg = b.Parts[b.Parts.Length - i - 1];

                if (aSeg.Equals(bSeg, StringComparison.Ordinal))
                {
                    // Example: "src/main.cpp" against "/ws/src/main.cpp" scores 16384+4096 for the
                    // file name and 2+1 for "src", which gives 20483.
                    if (i == 0) score += 16384;
                    else score += 2;
                }

                if (!aSeg.Equals(bSeg, StringComparison.OrdinalIgnoreCase))
                {
                    // Stops at the first segment that differs even ignoring case, so differing
                    // file names score 0.
                    break;
                }

                if (i == 0) score += 4096;
                else score += 1;
            }


            return score;
        }
    }
}
