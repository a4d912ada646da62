/*
 * Base class for command-line logic. It holds the session that subclasses share and rejects a null
 * session at construction.
 */
using AX.Welrator.Monitor.OMSImplementation;
using System;


namespace AX.Welrator.Monitor
{
    public abstract class CommandLineLogic
    {
        protected IOmsSession OmsSession { get; }

        protected CommandLineLogic(IOmsSession omsSession)
        {
            OmsSession = omsSession ?? throw new ArgumentNullException(nameof(omsSession));
        }
    }
}
