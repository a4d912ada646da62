using System;
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils
{
    /// <summary>
    /// An OMS call failed; Error is the library's result when there was one.
    /// </summary>
    public class OmsException : Exception
    {
        public OmsException(string message, Error error = null) : base(message)
        {
            Error = error;
        }

        public Error Error { get; }
    }

    /// <summary>
    /// The PLC refused the session or the access it asked for.
    /// </summary>
    public class AccessDeniedException : OmsException
    {
        public AccessDeniedException(string message, Error error = null) : base(message, error)
        {
        }
    }
}
