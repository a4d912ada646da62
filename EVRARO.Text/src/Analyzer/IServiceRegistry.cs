/*
 * Declares a name-keyed registry whose lookup returns a sequence of values.
 */
using System.Collections.Generic;

namespace AX.Text.Analyzer
{
    public interface IServiceRegistry
    {
        void Register(string name, object value);
        IEnumerable<object> Get(string name);
    }
}
