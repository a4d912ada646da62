// Stand-in for the OMS client library, which cannot be had here: the client root, sessions and their login, TLS
// and legitimation. A session talks to the simulated PLC of its remote address (SimulatedPlc.cs) in-process; it
// does no networking.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using PlcStandIn;

namespace Siemens.Automation.OMSPlus.Managed
{
    public sealed class OmsRoot : IDisposable
    {
        private ClientSessions m_Sessions;

        public ClientSessions ClientSessionContainer => m_Sessions ?? throw new InvalidOperationException("The client is not started.");

        public Error StartClient()
        {
            m_Sessions ??= new ClientSessions();
            return Error.Ok;
        }

        public void Dispose()
        {
            m_Sessions = null;
        }
    }

    /// <summary>Prepares the client for PLC sessions: here, the folder that holds the simulated PLCs.</summary>
    public static class ClientSessionInitializer
    {
        public static bool Init()
        {
            try
            {
                Directory.CreateDirectory(SimulatedPlc.Folder);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }

    public sealed class ClientSessions
    {
        public Error CreateSession(OMS_ACE_Addr remote, OMS_ACE_Addr local, ref ClientSession session)
        {
            if (remote?.Host == null)
                return Error.Fail;
            session = new ClientSession(remote.Host);
            return Error.Ok;
        }

        public Error DestroySession(ref ClientSession session)
        {
            session?.Logout();
            session = null;
            return Error.Ok;
        }
    }

    /// <summary>Address in the client's form, e.g. "::" + host + ":6.0:" for a remote PLC.</summary>
    public sealed class OMS_ACE_Addr
    {
        internal string Host { get; private set; }

        public Error SetAddress(string address, int maxLength, bool isLocal)
        {
            var end = address.LastIndexOf(":6.0:", StringComparison.Ordinal);
            if (isLocal)
                return Error.Ok;
            if (!address.StartsWith("::", StringComparison.Ordinal) || end < 2 || address.Length > maxLength)
                return Error.Fail;
            Host = address.Substring(2, end - 2);
            return Error.Ok;
        }
    }

    public sealed class OMSVersion
    {
        internal OMSVersion(string version)
        {
            Version = version;
        }

        internal string Version { get; }

        public override string ToString() => Version;
    }

    public sealed class LoginData
    {
        public uint Role { get; set; }
        public string Application { get; set; }
        public string Comment { get; set; }
        public string Host { get; set; }
        public string User { get; set; }
    }

    public sealed class TLSCertificateInfo
    {
        internal byte[] Data { get; set; }
    }

    public interface ITLSVerificationCallback
    {
        bool CallbackVerifyConnection(ClientSession session_ptr, bool certificates_ok, uint chain_length, TLSCertificateInfo[] certificate_chain,
            bool address_ok, string remote_address, string certificate_addreses);

        bool IsSecurityWithoutTLSAllowed(ClientSession session_ptr);
    }

    public sealed class ClientSession
    {
        public delegate void NoticeCBHandler(Subscription subscription, Object notifiedObject);
        public delegate void AfterWriteAttributeHandler(Object obj, uint aid, Value value);

        private readonly string m_Host;
        private readonly List<Subscription> m_Subscriptions = new List<Subscription>();
        private LoginData m_LoginData;
        private ITLSVerificationCallback m_TlsCallback;
        private byte[] m_Certificate;
        private AfterWriteAttributeHandler m_AfterWrite;
        private Object m_Session;

        internal ClientSession(string host)
        {
            m_Host = host;
            ProxyObjectRoot = new ProxyRoot(this);
        }

        public byte KeepAliveTime { get; set; }
        public OMSVersion ClientVersion { get; set; }
        public OMSVersion ServerVersion => new OMSVersion(Plc.State.OmsVersion);
        public Rid ServerSessionRID => new Rid(m_Session?.Id ?? 0);
        public ProxyRoot ProxyObjectRoot { get; }

        internal SimulatedPlc Plc { get; private set; }

        public Rid GetNextTemporyRID() => new Rid(Plc.NextRid());

        public Error Init()
        {
            if (Uri.CheckHostName(m_Host) != UriHostNameType.Unknown)
                Plc = SimulatedPlc.Open(m_Host);
            return Error.Ok;
        }

        public Error SetLoginData(LoginData loginData)
        {
            m_LoginData = loginData;
            return Error.Of(loginData != null);
        }

        public Error TLSSetVerificationCallback(ITLSVerificationCallback callback)
        {
            m_TlsCallback = callback;
            return Error.Ok;
        }

        public Error TLSSetEndEntityCertificate(Blob certificate)
        {
            m_Certificate = certificate.Data;
            return Error.Ok;
        }

        /// <summary>A PLC with a certificate takes only TLS sessions that trust it; one without takes no TLS session
        /// unless the callback allows it. The new session starts at the PLC's level without password.</summary>
        public Error Login()
        {
            if (Plc == null)
                return new Error(ErrorCode.OMSPlusErrorNotReachable);
            lock (Plc)
            {
                Plc.Refresh();
                var plcCertificate = Plc.Certificate;
                if (m_Certificate == null && plcCertificate != null)
                    return new Error(ErrorCode.OMSPlusErrorInvalidAccessLevel);
                if (m_Certificate != null && plcCertificate == null && !(m_TlsCallback?.IsSecurityWithoutTLSAllowed(this) ?? false))
                    return new Error(ErrorCode.OMSPlusErrorTLSVerificationFailed);
                var trusted = m_Certificate != null && plcCertificate != null && m_Certificate.AsSpan().SequenceEqual(plcCertificate);
                if (m_Certificate != null && plcCertificate != null && !(m_TlsCallback?.CallbackVerifyConnection(this, trusted, 1,
                        new[] { new TLSCertificateInfo { Data = plcCertificate } }, true, m_Host, m_Host) ?? trusted))
                    return new Error(ErrorCode.OMSPlusErrorTLSVerificationFailed);

                var session = new Object { Id = Plc.State.NextRid++ };
                var login = m_LoginData ?? new LoginData();
                foreach (var (aid, text) in new[] { (296u, login.User), (297u, login.Application), (298u, login.Host), (301u, login.Comment) })
                    session.Attributes[aid] = Object.NewValue(v => v.SetValue(text ?? string.Empty));
                session.Attributes[299] = Object.NewValue(v => v.SetValue(login.Role));
                session.Attributes[SimulatedPlc.IdentLevelAid] = Object.NewValue(v => v.SetValue((uint)Plc.LevelWithoutPassword));
                session.Attributes[SimulatedPlc.LogoutStateAid] = new Value((byte)1);
                session.Attributes[SimulatedPlc.OwnerProcessAid] = Object.NewValue(v => v.SetValue((uint)Environment.ProcessId));
                Plc.Find(SimulatedPlc.SessionsRid).Adopt(session);
                Plc.Save();
                m_Session = session;
                Plc.AttributeWritten += OnWritten;
                return Error.Ok;
            }
        }

        public Error Logout()
        {
            if (m_Session == null)
                return Error.Ok;
            Plc.AttributeWritten -= OnWritten;
            lock (Plc)
            {
                Plc.Refresh();
                Plc.Find(SimulatedPlc.SessionsRid).Children.RemoveAll(s => s.Id == m_Session.Id);
                Plc.RemoveJobsOfEndedSessions();
                Plc.Save();
            }
            m_Session = null;
            return Error.Ok;
        }

        /// <summary>The PLC's password raises the session to full access.</summary>
        public Error Legitimate(SecureString password)
        {
            return Change(() =>
            {
                if (Plc.Password == null)
                    return Error.Ok;
                if (new NetworkCredential(string.Empty, password).Password != Plc.Password)
                    return new Error(ErrorCode.OMSPlusErrorAccessDenied);
                SessionNode().Attributes[SimulatedPlc.IdentLevelAid] = Object.NewValue(v => v.SetValue((uint)ServiceLegitimationLevel.ServiceLegitimationLevelMaintenance));
                return Error.Ok;
            }, false);
        }

        public Error RegisterNotificationAfterWriteAttribute(AfterWriteAttributeHandler handler)
        {
            m_AfterWrite = handler;
            return Error.Ok;
        }

        public Error GetVariableRemote(Rid rid, Aid aid, ref Value value, ref int requestId)
        {
            return GetVariableSubrangeRemote(rid, new[] { aid.AID }, ref value, ref requestId);
        }

        /// <summary>The first address is the attribute, each further one an element index within it.</summary>
        public Error GetVariableSubrangeRemote(Rid rid, uint[] addressList, ref Value value, ref int requestId)
        {
            Value found = null;
            var error = Read(() =>
            {
                var node = Plc.Find(rid.RID);
                if (node == null)
                    return new Error(ErrorCode.FC2Moving);
                var ok = addressList.Length > 0 && node.Attributes.TryGetValue(addressList[0], out found);
                foreach (var index in addressList.Skip(1))
                    ok = ok && found.Elements != null && found.Elements.TryGetValue(index, out found);
                found = ok ? found.Clone() : null;
                return Error.Of(ok);
            });
            if (error.Succeeded)
                value = found;
            return error;
        }

        public Error SetVariableRemote(Rid rid, Aid aid, Value value, int flags, ref int requestId)
        {
            return Change(() => Write(rid.RID, new[] { aid.AID }, value));
        }

        public Error SetVariablesRemote(AnyVariableValue[] variables, byte communicationType, out int takeOverStatus)
        {
            takeOverStatus = 0;
            return Change(() => variables.Select(v => Write(v.ObjectRID.RID, v.AddressList, v.VariableValue)).FirstOrDefault(e => e.Failed) ?? Error.Ok);
        }

        public Error Explore(Rid rid, bool deep, bool withParent, ref Object result, ref int requestId)
        {
            Object found = null;
            var error = Read(() =>
            {
                var node = Plc.Find(rid.RID);
                if (node == null)
                    return new Error(ErrorCode.FC2Moving);
                found = node.Copy(deep);
                return Error.Ok;
            });
            if (error.Succeeded)
                result = found;
            return error;
        }

        /// <summary>The objects below rid that pass every filter, with only the asked attributes. A filter compares
        /// the class (a derived class passes too), the one kind of filter that the callers give (with aid 0).</summary>
        public Error Explore(Rid rid, Aid aid, bool deep, Filter[] filters, uint[] attributes, ref Object[] results, ref int requestId)
        {
            Object[] found = null;
            var error = Read(() =>
            {
                var node = Plc.Find(rid.RID);
                if (node == null)
                    return new Error(ErrorCode.FC2Moving);
                found = node.Descendants().Where(o => filters.All(f => Passes(o, f))).Select(o =>
                {
                    var copy = o.Copy(deep, attributes.Contains);
                    if (attributes.Contains(SimulatedPlc.ClassAid))
                        copy.Attributes[SimulatedPlc.ClassAid] = new Value(new Rid(o.ClassId));
                    return copy;
                }).ToArray();
                return Error.Ok;
            });
            if (error.Succeeded)
                results = found;
            return error;
        }

        public Error DownloadObject(Object obj, PlacementHint placementHint)
        {
            return Change(() => obj?.Parent == null ? Error.Fail : Download(obj, obj.Parent.Id, true));
        }

        public Error DownloadObject(Object obj, bool subtree, byte communicationType, bool stopExecution, Rid parent, PlacementHint placementHint,
            Rid neighbour, Object activationProperties, out int takeOverStatus, out Object rejectedObject)
        {
            takeOverStatus = 0;
            rejectedObject = null;
            return Change(() => Download(obj, parent.RID, subtree));
        }

        public Error DeleteObjectRemote(Rid rid, uint attributeValue, ref int requestId) => Delete(rid);

        public Error DeleteObjectRemote(Rid rid, int attributeValue, out int takeOverStatus)
        {
            takeOverStatus = 0;
            return Delete(rid);
        }

        /// <summary>Changes stay unsaved until the transaction ends; an abort restores the state of its start.</summary>
        public Error StartTransaction(Object transactionProperties, ref int requestId, ref Object escapedObject)
        {
            return Change(() => Error.Of(Plc.StartTransaction()));
        }

        public Error EndTransaction(bool commit, ref int requestId, ref Object escapedObject)
        {
            return Change(() => Error.Of(Plc.EndTransaction(commit)));
        }

        public Error CreateSubscription(out Subscription subscription, SubscriptionRouteMode mode, uint activationMode, NoticeCBHandler handler)
        {
            subscription = new Subscription(GetNextTemporyRID(), handler);
            return Error.Ok;
        }

        public Error DownloadSubscription(Subscription subscription, byte communicationType, out int takeOverStatus)
        {
            takeOverStatus = 0;
            lock (m_Subscriptions)
                m_Subscriptions.Add(subscription);
            return Error.Ok;
        }

        public Error DeleteSubscription(Rid rid)
        {
            lock (m_Subscriptions)
                return Error.Of(m_Subscriptions.RemoveAll(s => s.RID.RID == rid.RID) > 0);
        }

        private static bool Passes(Object obj, Filter filter)
        {
            var classRid = default(Rid);
            return filter.OperationValue.GetValue(ref classRid).Succeeded && obj.ClassObject.IsClass(classRid.RID);
        }

        private Object SessionNode() => Plc.Find(ServerSessionRID.RID);

        private ServiceLegitimationLevel Level()
        {
            uint level = uint.MaxValue;
            var node = SessionNode();
            node?.Attributes[SimulatedPlc.IdentLevelAid].GetValue(ref level);
            return (ServiceLegitimationLevel)level;
        }

        private Error Read(Func<Error> read)
        {
            if (m_Session == null)
                return Error.Fail;
            lock (Plc)
            {
                Plc.Refresh();
                return Level() <= ServiceLegitimationLevel.ServiceLegitimationLevelAnonymous ? read() : new Error(ErrorCode.OMSPlusErrorAccessDenied);
            }
        }

        /// <summary>Runs a change with the session's access checked, and saves the PLC when it succeeds.</summary>
        private Error Change(Func<Error> change, bool checkAccess = true)
        {
            if (m_Session == null)
                return Error.Fail;
            lock (Plc)
            {
                Plc.Refresh();
                if (checkAccess && Level() > ServiceLegitimationLevel.ServiceLegitimationLevelReadOnly)
                    return new Error(ErrorCode.OMSPlusErrorAccessDenied);
                var error = change();
                if (error.Succeeded)
                    Plc.Save();
                return error;
            }
        }

        /// <summary>A session's access level is the PLC's to set; its token is free or held by one session.</summary>
        private Error Write(uint rid, uint[] addressList, Value value)
        {
            var node = Plc.Find(rid);
            if (node == null)
                return new Error(ErrorCode.FC2Moving);
            if (addressList.Length == 0 || value == null || addressList[0] == SimulatedPlc.IdentLevelAid)
                return Error.Fail;
            if (addressList[0] == SimulatedPlc.TokenAid && value.IsEmpty)
            {
                node.Attributes.Remove(SimulatedPlc.TokenAid);
                return Error.Ok;
            }
            if (addressList[0] == SimulatedPlc.TokenAid && Plc.Find(SimulatedPlc.SessionsRid).Children.Any(s => s != node && s.Attributes.ContainsKey(SimulatedPlc.TokenAid)))
                return Error.Fail;
            if (addressList[0] == SimulatedPlc.StateRequestAid && rid == SimulatedPlc.CpuRid)
                addressList = SimulatedPlc.OperatingState;
            var error = node.SetVariableSubrange(addressList, value);
            if (error.Succeeded)
                Plc.Written(node, addressList[0], value);
            return error;
        }

        /// <summary>A new object is copied under its parent; one the PLC has already takes the attributes and links
        /// it brings, and its children are downloaded the same way.</summary>
        private Error Download(Object obj, uint parentRid, bool subtree)
        {
            var parent = Plc.Find(parentRid);
            if (parent == null)
                return new Error(ErrorCode.FC2Moving);
            if (obj.Id == 0)
                return Error.Fail;
            var existing = Plc.Find(obj.Id);
            if (existing == null)
            {
                // A block replaces the block of its class and number that an earlier load left.
                parent.Children.RemoveAll(c => c.ClassId == obj.ClassId && obj.Attributes.TryGetValue(SimulatedPlc.BlockNumberAid, out var number)
                    && c.Attributes.TryGetValue(SimulatedPlc.BlockNumberAid, out var old) && old.Number == number.Number);
                parent.Adopt(obj.Copy(subtree));
                return Error.Ok;
            }
            foreach (var attribute in obj.Attributes)
                existing.Attributes[attribute.Key] = attribute.Value.Clone();
            existing.Links = existing.Links.Union(obj.Links).ToList();
            return (subtree ? obj.Children : Enumerable.Empty<Object>()).Select(c => Download(c, existing.Id, true)).FirstOrDefault(e => e.Failed) ?? Error.Ok;
        }

        private Error Delete(Rid rid)
        {
            return Change(() =>
            {
                var node = Plc.Find(rid.RID);
                if (node == null)
                    return new Error(ErrorCode.FC2Moving);
                if (node.Parent?.Id == SimulatedPlc.SessionsRid)
                    Plc.Written(node, SimulatedPlc.LogoutStateAid, new Value((byte)0));
                return Error.Of(node.Parent != null && node.Parent.Children.Remove(node));
            });
        }

        /// <summary>The PLC wrote an attribute: this session's own object goes to the after-write handler, a
        /// referenced object to each downloaded subscription that references it.</summary>
        private void OnWritten(Object node, uint aid, Value value)
        {
            if (node.Id == m_Session?.Id)
                m_AfterWrite?.Invoke(node.Copy(false), aid, value.Clone());
            Subscription[] subscriptions;
            lock (m_Subscriptions)
                subscriptions = m_Subscriptions.Where(s => s.Watches(node.Id)).ToArray();
            foreach (var subscription in subscriptions)
                subscription.Handler?.Invoke(subscription, node.Copy(false));
        }
    }
}
