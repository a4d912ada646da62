/*
 * Base type of requests, handled through a visitor via Visit.
 */
namespace AX.Welrator.Monitor.TIS.Protocol
{
    public abstract class Request
    {
        public abstract void Visit<TData>(IRequestVisitor<TData> visitor, TData data);
    }
}
