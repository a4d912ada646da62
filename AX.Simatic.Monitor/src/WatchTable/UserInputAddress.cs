/*
 * The base for watch table addresses: it keeps the entered name, UserAddress defaults to that
 * name, and the debugger displays it.
 */
using System.Diagnostics;

namespace AX.Welrator.Monitor.WatchTable
{
    [DebuggerDisplay("{Name,nq}")]
    public abstract class UserInputAddress
    {
        protected UserInputAddress(string name) => Name = name;

        public string Name { get; }

        public virtual string UserAddress => Name;
    }
}
