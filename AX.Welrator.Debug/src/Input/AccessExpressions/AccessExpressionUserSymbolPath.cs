/*
 * Result for an identifier-based access: a non-empty, read-only list of path steps, also
 * enumerable directly. Valid is recomputed on each read and is true only when every step is valid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Debug.Input.AccessExpressions
{
    class AccessExpressionUserSymbolPath : AccessExpression, IEnumerable<SymbolPathElement>
    {
        public IReadOnlyList<SymbolPathElement> Path { get; }

        public override bool Valid => Path.All(z => z.Valid);

        public AccessExpressionUserSymbolPath(string inputString, List<SymbolPathElement> path)
            : base(inputString)
        {
            if (path is null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (path.Count == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(path));
            }

            // AsReadOnly wraps the caller's list without copying, so later changes to that list
            // show through Path.
            Path = path.AsReadOnly();
        }

        public IEnumerator<SymbolPathElement> GetEnumerator()
        {
            return Path.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Path.GetEnumerator();
        }
    }
}
