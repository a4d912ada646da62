/*
 * Abstracts the single remote attribute read that ESSourceInfoAccessor needs.
 */
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils.ESSourceInfo
{
    /// <summary>Interface to implement compatibility issues</summary>
    public interface IClientSession
    {
        Error GetVariableRemote(Rid rid, Aid aid, ref Value value, ref int requestID);
    }
}
