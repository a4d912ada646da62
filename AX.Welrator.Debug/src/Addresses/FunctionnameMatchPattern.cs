/*
 * Splits a dotted function name into parts and scores how well it matches a function element's
 * name parts by comparing them from the last part backwards. The score counts matching trailing
 * parts, ignoring case.
 */
using System;
using System.Diagnostics;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;

namespace AX.Welrator.Debug.Addresses {
    record FunctionnameMatchPattern(string[] Parts, string functionname) {
        public static FunctionnameMatchPattern GetPattern(string functionname) {
            // Empty segments are dropped, so "A..B." yields the parts "A" and "B".
            return new FunctionnameMatchPattern(functionname.Split('.', StringSplitOptions.RemoveEmptyEntries),
                functionname);
        }

        public int GetMatchLevel(CodeFunctionElement other) {
            if (other == null) {
                throw new ArgumentNullException(nameof(other));
            }

            return GetMatchLevel(this, other);
        }

        private static int GetMatchLevel(FunctionnameMatchPattern a, CodeFunctionElement b) {
            var bParts = b.GetNameParts().ToList();

            var result = 0;

            // compare in reverse order
            var min = Math.Min(a.Parts.Length, bParts.Count);
            // Only the overlapping length is checked; the pattern "B.C" against "A.B.C" scores 2.
            for (var i = 0; i < min; i++) {
                var aPart = a.Parts[a.Parts.Length - i - 1];
                var bPart = bParts[bParts.Count - i - 1];
                if (aPart.Equals(bPart, StringComparison.OrdinalIgnoreCase)) {
                    result++;
                } else {
                    // Any mismatch resets the score to 0: "X.C" against "A.B.C" scores 0, not 1.
                    result = 0;
                    break;
                }
            }

            return result;
        }
    }
}
