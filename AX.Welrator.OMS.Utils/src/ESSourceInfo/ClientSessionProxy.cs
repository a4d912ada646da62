/*
 * Wraps a ClientSession behind IClientSession and forwards GetVariableRemote unchanged. It can be
 * built from a ClientSession directly or from an OnlineSessionBase.
 */
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils.ESSourceInfo
{
    /// <summary>
    /// This is just a Proxy for Item.ClientSession because of invalid inheritance inside New-OMS ClientSession
    /// </summary>
    public sealed class ClientSessionProxy : IClientSession
    {
        private readonly ClientSession clientSession;

        public ClientSessionProxy(ClientSession clientSession)
        {
            this.clientSession = clientSession;
        }

        /// <summary>
        /// This reads OnlineSessionBase.ClientSession at construction, and that getter throws when
        /// no session is stored, so build the proxy only after Connect has succeeded.
        /// </summary>
        public ClientSessionProxy(OnlineSessionBase onlineSession)
        {
            this.clientSession = onlineSession.ClientSession;
        }

        Error IClientSession.GetVariableRemote(Rid rid, Aid aid, ref Value value, ref int requestID)
        {
            return this.clientSession.GetVariableRemote(rid, aid, ref value, ref requestID);
        }
    }
}
