/*
 * Manages one client session to a PLC through the OMS library. Connect creates and initializes the
 * session, applies login data and optional TLS, logs in with retries, optionally raises the access
 * level with a password, and only then stores the session. The stored session is the shared state.
 * Connected reports whether it exists, and every remote helper below reaches it through the
 * ClientSession property, which throws when there is none. Disconnect logs out and destroys the
 * session. A remote write that sets the logout state to 0 raises Disconnected, and subclasses
 * supply the application name and may react in OnDisconnect.
 */
using AX.Welrator.OMS.Commons;
using Siemens.Automation.OMSPlus.Managed;
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

[assembly: InternalsVisibleTo("AX.SIMATIC.OMS.Utils.Tests")]

namespace AX.Welrator.OMS.Utils.SessionHandling
{
    /// <summary>
    /// Provides a connection to a S7-1500
    /// </summary>
    public abstract class OnlineSessionBase : IOnlineSessionBase
    {
        /// <summary>
        /// Retry count when connecting to PLC.
        /// </summary>
        public const int RetryCount = 3;

        protected readonly OmsRoot m_Root;
        private readonly ClientSessions m_ClientSessionContainer;

        /// <summary>
        /// This field is null until Connect finishes and again after Disconnect. It is assigned
        /// only after login and any legitimation have passed, so a Connect that throws leaves the
        /// object disconnected, and Connect can be called again.
        /// </summary>
        private ClientSession? m_ClientSession = null;

        /// <summary>
        /// The event is raised from a thread-pool task, not from the notification callback's
        /// thread.
        /// </summary>
        public event EventHandler Disconnected;
        public bool Connected
        {
            get
            {
                return m_ClientSession != null;
            }
        }

        protected OmsRoot OmsRoot
        {
            get
            {
                return m_Root;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException when not connected. Every remote method below depends on
        /// this to fail before calling into the library.
        /// </summary>
        protected internal ClientSession ClientSession
        {
            get
            {
                return m_ClientSession == null ? throw new ArgumentNullException(nameof(ClientSession)) : m_ClientSession;
            }
        }

        /// <summary>
        /// Set at the start of Connect, before any step can fail, and never cleared by Disconnect.
        /// It appears in the already-connected message.
        /// </summary>
        protected string RemoteAddress { get; private set; }

        /// <summary>
        /// Sent as the Application field of the login data.
        /// </summary>
        protected abstract string OmsApplicationName { get; }

        /// <summary>
        /// Keeps the root's ClientSessionContainer, which creates and destroys every session this
        /// object uses.
        /// </summary>
        protected OnlineSessionBase(OmsRoot root)
        {
            this.m_Root = root;
            this.m_ClientSessionContainer = m_Root.ClientSessionContainer;
        }

        /// <summary>
        /// Engineering-role shortcut for the overload below; all other arguments pass through
        /// unchanged.
        /// </summary>
        public void Connect(string remoteAddress, string legitimationPassword = "",
            uint loginRetryCount = RetryCount, byte[]? certificate = null, OMSVersion? clientVersion = null, int? connectionTimeout = null)
        {
            Connect(remoteAddress: remoteAddress, omsSessionRole: SessionRole.OmsSessionRoleEngineering, legitimationPassword: legitimationPassword, loginRetryCount: loginRetryCount, certificate: certificate, clientVersion: clientVersion, connectionTimeout: connectionTimeout);
        }

        /// <summary>
        /// The steps run in this order: create, optional keep-alive, Init, initializer check,
        /// optional client version, login data, optional TLS, login with retries, optional
        /// legitimation, registering the logout notification, storing the session, and exploring
        /// the engineering core task.
        /// </summary>
        public void Connect(string remoteAddress, SessionRole omsSessionRole, string legitimationPassword = "",
            uint loginRetryCount = RetryCount, byte[]? certificate = null, OMSVersion? clientVersion = null, int? connectionTimeout = null)
        {
            // Both null and empty addresses are rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(remoteAddress)) throw new ArgumentNullException(nameof(remoteAddress));
            // A second Connect on a connected object throws; call Disconnect first.
            if (Connected) throw new InvalidOperationException("Already connected to " + RemoteAddress + ".");

            RemoteAddress = remoteAddress;

            ClientSession? clientSession = null;

            // Create the client session
            OmsExtensions.Check(m_ClientSessionContainer.CreateSession(BuildRemoteAddress(remoteAddress), BuildLocalAddress(), ref clientSession));

            if (connectionTimeout.HasValue)
            {
                // Convert.ToByte throws OverflowException for timeouts outside 0 to 255; for
                // example, 300 fails here after the session was already created.
                clientSession.KeepAliveTime = Convert.ToByte(connectionTimeout);
            }

            // Initialize the client session
            OmsExtensions.Check(clientSession.Init());

            // A false result from this static initializer aborts Connect with
            // InvalidOperationException after Init has already run on the session.
            if (!ClientSessionInitializer.Init())
            {
                throw new InvalidOperationException("Failed to set public key for PLC.");
            }

            // Without clientVersion, the session keeps the version it was created with.
            if (clientVersion != null)
            {
                clientSession.ClientVersion = clientVersion;
            }

            // Set login data (role, app_name, comment, user)
            LoginData loginData = BuildLoginData(omsSessionRole);
            OmsExtensions.Check(clientSession.SetLoginData(loginData));

            // Init TLS
            var tlsVerification = new TLSVerification();
            // TLS is configured only when a certificate is given. The TLSVerification object is
            // created either way, so its ErrorMessage can be quoted in the exception if login
            // fails.
            if (certificate != null)
            {
                tlsVerification.SetupSessionForTls(clientSession, certificate);
            }

            // Try to login to PLC via current authentication role
            Error error = new Error(ErrorCode.OMSPlusErrorFail); // default
            // Login is tried at most loginRetryCount times, with a one-second pause between tries.
            // With the default 3, attemptsLeft becomes 2, 1 and 0, giving three tries and two
            // pauses. The break at 0 skips a pause after the last try. A count of 0 never enters
            // the loop, so error keeps its default failure and Connect throws.
            int attemptsLeft = (int)loginRetryCount;
            while (--attemptsLeft >= 0)
            {
                error = clientSession.Login();
                if (error.Succeeded || attemptsLeft == 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            if (error.Failed)
            {
                // On a failed login, the session is destroyed before the exception is chosen, so
                // it is not left in the container.
                OmsExtensions.Check(m_ClientSessionContainer.DestroySession(ref clientSession));

                // There are several error codes meaning not reachable
                OmsException omsException;
                // Error codes are matched by number. The TLS or authentication codes and the
                // access-level code become AccessDeniedException. The unreachable code and every
                // other code become OmsException, and the default message names the code and the
                // login role.
                switch (error.CodeNumber)
                {
                    case -352: // OMSPlusErrorTLSVerificationFailed
                    case -517: // OMSPlusErrorAuthenticationFailed
                        omsException = new AccessDeniedException("TLS verification failed: " + tlsVerification.ErrorMessage, error);
                        break;
                    case -520: // OMSPlusErrorErrorInvalidAccessLevel
                        omsException = new AccessDeniedException("PLC allows only connections via TLS! Please provide a valid certificate.", error);
                        break;
                    case 148: // PLC not reachable
                        omsException = new OmsException("PLC was not reachable.", error);
                        break;
                    default:
                        omsException = new OmsException($"Failed to login (code:{error.Code} for role {loginData.Role}).", error);
                        break;
                }
                throw omsException;
            }

            // The authentication level could be increased if legitimation password is provided
            if (legitimationPassword.Length > 0)
            {
                // The password is copied character by character into a SecureString, which is
                // disposed right after the Legitimate call.
                using (var password = new SecureString())
                {
                    foreach (char c in legitimationPassword)
                    {
                        password.AppendChar(c);
                    }
                    var legitimationError = clientSession.Legitimate(password);
                    if (legitimationError.Failed)
                    {
                        // On legitimation failure, the session is logged out and destroyed before
                        // the error is passed to Check, so m_ClientSession stays null.
                        clientSession.Logout();
                        OmsExtensions.Check(m_ClientSessionContainer.DestroySession(ref clientSession));
                    }
                    OmsExtensions.Check(legitimationError);
                }
            }

            // Sign for notification about session logout
            clientSession.RegisterNotificationAfterWriteAttribute(DetectSessionLogout);

            // The session is stored only here, after every step that can fail, so Connected turns
            // true only for a logged-in session. The Explore call below already goes through this
            // field.
            m_ClientSession = clientSession;

            // Explores the engineering core task deeply, without its parent, and discards the
            // returned object.
            Explore(RuntimeId.SystemCoreEngineeringTask);
        }

        /// <summary>
        /// Runs for every attribute-write notification on the session. It ignores all attributes
        /// except the logout state, and ignores any value that cannot be read as a byte.
        /// </summary>
        private void DetectSessionLogout(Siemens.Automation.OMSPlus.Managed.Object obj, uint aid, Value value)
        {
            if (aid != (uint)AttributeId.SessionManagementLogoutState)
            {
                return;
            }

            byte logoutState = 0;

            if (value.GetValue(ref logoutState).Failed)
            {
                return;
            }

            // If the logout state is surprisingly set to 0
            if (logoutState == 0)
            {
                // Disconnected runs on a thread-pool task. The stored session is not cleared here,
                // so Connected stays true until Disconnect is called.
                Task.Run(() =>
                {
                    Disconnected?.Invoke(this, new EventArgs());
                });
            }
        }

        /// <summary>
        /// Reads the client identification level and throws AccessDeniedException when it exceeds
        /// the highest level allowed for the request: Anonymous for Read, ReadOnly for ReadWrite,
        /// Maintenance for Full. A larger enum value counts as less access. Any other
        /// OmsAccessLevel never throws.
        /// </summary>
        public void CheckLegitimation(OmsAccessLevel access)
        {
            // The Value returned by GetValueRemote belongs to the caller, so the using block
            // disposes it.
            using (var result = GetValueRemote((RuntimeId)ClientSession.ServerSessionRID.RID, AttributeId.SessionClientIdentLevel))
            {
                uint idLevel = 0;
                OmsExtensions.Check(result.GetValue(ref idLevel));

                var idLevelEnum = (ServiceLegitimationLevel)idLevel;
                switch (access)
                {
                    case OmsAccessLevel.Read:
                        if (idLevelEnum > ServiceLegitimationLevel.ServiceLegitimationLevelAnonymous)
                        {
                            throw new AccessDeniedException("Legitimation needed. Please provide a valid password.");
                        }
                        break;
                    case OmsAccessLevel.ReadWrite:
                        if (idLevelEnum > ServiceLegitimationLevel.ServiceLegitimationLevelReadOnly)
                        {
                            throw new AccessDeniedException("Legitimation needed. Please provide a valid password.");
                        }
                        break;
                    case OmsAccessLevel.Full:
                        if (idLevelEnum > ServiceLegitimationLevel.ServiceLegitimationLevelMaintenance)
                        {
                            throw new AccessDeniedException("Legitimation needed. Please provide a valid password.");
                        }
                        break;
                    default: // no legitimation needed
                        break;
                }
            }
        }

        private static OMS_ACE_Addr BuildRemoteAddress(string remoteAddress)
        {
            var address = new OMS_ACE_Addr();
            OmsExtensions.Check(address.SetAddress("::" + remoteAddress + ":6.0:", 128, false));
            return address;
        }

        private static OMS_ACE_Addr BuildLocalAddress()
        {
            var address = new OMS_ACE_Addr();
            OmsExtensions.Check(address.SetAddress("1:::6.0::", 128, true));
            return address;
        }

        /// <summary>
        /// Host joins the machine name and process id, for example "PC01_4312", so two processes on
        /// the same machine send different hosts.
        /// </summary>
        private LoginData BuildLoginData(SessionRole omsSessionRole)
        {
            return new LoginData
            {
                Role = (uint)omsSessionRole,
                Application = OmsApplicationName,
                Comment = string.Empty,
                Host = Environment.MachineName + "_" + System.Diagnostics.Process.GetCurrentProcess().Id,
                User = Environment.UserName
            };
        }

        /// <summary>
        /// Clears the field before logging out, so Connected is false even if logout or destroy
        /// fails. The logout error is checked only after DestroySession, so the session is
        /// destroyed whatever Logout returned. OnDisconnect is also called when there was no
        /// session.
        /// </summary>
        public void Disconnect()
        {
            if (m_ClientSession != null)
            {
                var clientSession = m_ClientSession;
                m_ClientSession = null;
                var logoutError = clientSession.Logout();
                OmsExtensions.Check(m_ClientSessionContainer.DestroySession(ref clientSession));
                OmsExtensions.Check(logoutError);
            }

            OnDisconnect();
        }

        protected virtual void OnDisconnect()
        {
            // do nothing!
        }

        /// <summary>
        /// Starts the IsActiveFPlc check on a background task, then reads the product id and the
        /// PLC name one after the other. Result is read last and blocks until the background task
        /// finishes. A failing read throws before the task's result is used.
        /// </summary>
        public PlcIdentificationData IdentifyPlc()
        {
            var isActiveFPlcTask = StartCheckIsActiveFPlcStart(ClientSession);

            string mlfb;
            SimaticType cpuType;
            int id = -1;
            Value? val = null;
            OmsExtensions.Check(ClientSession.GetVariableSubrangeRemote(new Rid((uint)RuntimeId.PlcModuleIdPlugAndPlay),
                new[] { (uint)AttributeId.PlcModuleIdPlugAndPlayProductIdNumeric }, ref val, ref id));
            using (val)
            {
                byte[] productId = null;
                OmsExtensions.Check(val.GetValue(ref productId));
                // Reads 19 ASCII characters starting at byte 8 as the mlfb, so the product id must
                // hold at least 27 bytes or GetString throws ArgumentOutOfRangeException.
                mlfb = System.Text.Encoding.ASCII.GetString(productId, 8, 19);
                cpuType = MlfbUtils.GetPlcType(mlfb);
            }

            string name;
            // val is reset so the second read fills a fresh Value rather than the one just
            // disposed.
            val = null;
            OmsExtensions.Check(ClientSession.GetVariableSubrangeRemote(new Rid((uint)RuntimeId.SRPlcNameAndLocationStructTypeParm),
                new[] { (uint)AttributeId.SRPlcNameAndLocationStructTypeParmPlcFullName }, ref val, ref id));
            using (val)
            {
                name = "";
                OmsExtensions.Check(val.GetValue(ref name));
            }

            var omsVersion = ClientSession.ServerVersion;

            return new PlcIdentificationData(mlfb: mlfb, name: name, type: cpuType, isActiveFPlc: isActiveFPlcTask.Result, omsVersion: omsVersion);
        }

        /// <summary>
        /// Reads one attribute of the PROGRAMfplcEngineeringTask object. It returns false only when
        /// the read fails with FC2Moving; success, any other failure, or any exception gives true.
        /// </summary>
        private static Task<bool> StartCheckIsActiveFPlcStart(ClientSession clientSession)
        {
            return Task.Run(() =>
            {
                Value val = new Value();
                int id = -1;
                try
                {
                    Error error = clientSession.GetVariableRemote(
                        new Rid((uint)RuntimeId.PROGRAMfplcEngineeringTask), new Aid((uint)AttributeId.SysFuncGrpMemoryHandlerOutputMessage), ref val, ref id);

                    return !(error.Failed && error.Code == ErrorCode.FC2Moving);
                }
                catch (Exception)
                {
                    // no fplc-start task running
                    return true;
                }
            });
        }

        public bool AcquireToken(bool hwDownload)
        {
            // Writes hwDownload as a boolean Value to the server session's request attribute.
            // Failure is reported as false rather than thrown.
            using (var token = new Value(hwDownload))
            {
                // get the activity token
                var rid = ClientSession.ServerSessionRID;
                var aid = new Aid((uint)AttributeId.SessionControlResourceIndexRequestWriteQualified);
                int id = -1;
                var error = ClientSession.SetVariableRemote(rid, aid, token, 1, ref id);
                return error.Succeeded;
            }
        }

        public void ReleaseToken()
        {
            // Writes an empty Value to the same attribute as AcquireToken. Unlike AcquireToken, it
            // throws on failure.
            using (var token = new Value())
            {
                var rid = ClientSession.ServerSessionRID;
                var aid = new Aid((uint)AttributeId.SessionControlResourceIndexRequestWriteQualified);
                int id = -1;
                OmsExtensions.Check(ClientSession.SetVariableRemote(rid, aid, token, 1, ref id));
            }
        }

        /// <summary>
        /// deep and withParent go to the library unchanged. The explored object is returned, or
        /// null if none was set.
        /// </summary>
        public Siemens.Automation.OMSPlus.Managed.Object? Explore(RuntimeId rid, bool deep = true, bool withParent = false)
        {
            Siemens.Automation.OMSPlus.Managed.Object? exploreResult = null;
            int id = -1;
            OmsExtensions.Check(ClientSession.Explore(new Rid((uint)rid), deep, withParent, ref exploreResult, ref id));
            return exploreResult;
        }

        public void Download(Siemens.Automation.OMSPlus.Managed.Object obj, PlacementHint placementHint = PlacementHint.PLACEMENT_DEFAULT)
        {
            ClientSession.DownloadObject(obj, placementHint);
        }

        public void DeleteObjectRemote(RuntimeId rid)
        {
            int id = -1;
            OmsExtensions.Check(ClientSession.DeleteObjectRemote(new Rid((uint)rid), 0, ref id));
        }

        /// <summary>
        /// The caller owns the returned Value and must dispose it.
        /// </summary>
        public Siemens.Automation.OMSPlus.Managed.Value GetValueRemote(RuntimeId rid, AttributeId aid)
        {
            Siemens.Automation.OMSPlus.Managed.Value val = new Siemens.Automation.OMSPlus.Managed.Value();
            int id = -1;
            const uint highWordMask = 0xffff0000;
            // An attribute id with nonzero high 16 bits is read as a two-part subrange. For
            // example, 0x00020005 becomes the address {2, 5}, while 0x00000005 is read directly as
            // attribute 5.
            if (((uint)aid & highWordMask) == 0U)
            {
                OmsExtensions.Check(ClientSession.GetVariableRemote(new Rid((uint)rid), new Aid((uint)aid), ref val, ref id));
            }
            else
            {
                var address = new uint[] { (uint)aid >> 16, (uint)aid & 0xffff };
                OmsExtensions.Check(ClientSession.GetVariableSubrangeRemote(new Rid((uint)rid), address, ref val, ref id));
            }
            return val;
        }

        public byte[]? GetVariableRemote(uint rid, uint[] addressList)
        {
            var val = new Value();
            int id = -1;
            OmsExtensions.Check(ClientSession.GetVariableSubrangeRemote(new Rid(rid), addressList, ref val, ref id));
            byte[]? data = null;

            // Only octet-string results are accepted; every other value type throws
            // NotImplementedException. The result is whatever GetValue placed in data, which
            // starts as null.
            if (val.ValType.ScalarVT == ScalarValueType.ScalarValueTypeOctetString)
            {
                val.GetValue(ref data);
            }
            else
            {
                throw new NotImplementedException("The OMS Type is not supported yet.");
            }

            return data;
        }

        public void SetValueRemote(RuntimeId rid, AttributeId aid, Value value)
        {
            int id = -1;
            // Passes 1 as the fourth argument, the same as the token methods. The caller keeps
            // ownership of value.
            OmsExtensions.Check(ClientSession.SetVariableRemote(new Rid((uint)rid), new Aid((uint)aid), value, 1, ref id));
        }

        /// <summary>
        /// Writes the version bytes as a UINT8 array to the SRVariablesES attribute, the same
        /// attribute ESSourceInfoAccessor reads its container from.
        /// </summary>
        public void SetESVersion_ToAX()
        {
            // values the specifies the AX version
            byte[] versionAX = new byte[] { 0x63, 0x05, 0x13, 0x00, 0x00, 0x00, 0x00, 0x00 }; // first version that supports that

            using (Value valAX = new Value())
            {
                using (Value version = new Value())
                {
                    var array = new Siemens.Automation.OMSPlus.Managed.ValueType(ScalarValueType.ScalarValueTypeUINT8, ArrayValueType.ArrayValueTypeArrayOfAnyObject);
                    // The array is sized to exactly versionAX.Length elements before the loop
                    // fills indexes 0 through Length - 1. The single version Value is reset for
                    // each element.
                    valAX.SetEmptyArrayValue(array, (UInt32)versionAX.Length);

                    for (UInt32 i = 0; i < versionAX.Length; ++i)
                    {
                        OmsExtensions.Check(version.SetValue(versionAX[i]));
                        OmsExtensions.Check(valAX.SetValue((i), version));
                    }
                    SetValueRemote(RuntimeId.SystemResourceIndexEngineeringTask, AttributeId.SRVariablesES, valAX);
                }
            }
        }

        /// <summary>
        /// Starts a remote transaction and returns a Transaction whose disposal calls
        /// EndTransaction with commit true, or false after Abort. The callback reads ClientSession
        /// only at that moment, so disposing after Disconnect throws ArgumentNullException.
        /// </summary>
        public ITransaction StartTransaction()
        {
            int id = -1;
            Siemens.Automation.OMSPlus.Managed.Object escapedObj = null;
            OmsExtensions.Check(ClientSession.StartTransaction(null, ref id, ref escapedObj), "Error while starting transaction", escapedObj);

            return new Transaction(commit =>
            {
                int endId = -1;
                Siemens.Automation.OMSPlus.Managed.Object escapedEndObj = null;
                OmsExtensions.Check(ClientSession.EndTransaction(commit, ref endId, ref escapedEndObj), "Error on end transaction", escapedEndObj);
            });
        }
    }
}
