/*
 * Wraps one OMS client connection to a PLC and exposes the operations the monitor needs: creating
 * and downloading objects and subscriptions, writing and reading job attributes, deleting them
 * again, and reading the program's debug symbols. Objects are built locally with temporary RIDs,
 * given their attributes through SetJobAttributes, and then sent with Download; reads and deletes
 * go to the remote copies by RID. Debug symbols are accepted only when an HMAC-SHA256 over the
 * payload, computed with the embedded key, equals the hash stored next to it on the PLC. Device
 * information is inspected once and cached for the life of the session, and disconnecting disposes
 * the OMS root created at construction.
 */
using AX.Welrator.Debug;
using AX.Welrator.Monitor.OMSImplementation;
using AX.Welrator.Monitor.OMSImplementation.ClientSessionExtensions;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.ESSourceInfo;
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;
using System;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace AX.Welrator.Monitor
{
    public class OmsSession : OnlineSessionBase, IOmsSession
    {
        /// <summary>
        /// The key for the HMAC check in ValidateSignature; the signature only matches when the
        /// same key bytes were used when the symbols were stored on the PLC.
        /// </summary>
        private static readonly byte[] MAC_KEY = Encoding.UTF8.GetBytes("<MAC_KEY_PLACEHOLDER>");

        /// <summary>
        /// Filled lazily by the first GetDeviceInfo call and reused after that.
        /// </summary>
        private DeviceInfo m_DeviceInfo;

        /// <summary>
        /// CreateRoot starts the OMS client before the base class receives the root.
        /// </summary>
        public OmsSession() :
            base(CreateRoot())
        {
        }

        protected override string OmsApplicationName { get { return "AX Monitor"; } }

        public Rid SessionRID { get { return ClientSession.ServerSessionRID; } }
        public ProxyRoot ProxyObjectRoot { get { return ClientSession.ProxyObjectRoot; } }
        string IOmsSession.RemoteAddress => base.RemoteAddress;

        public PlcState GetPlcState()
        {
            return PlcStateHandling.GetPlcState(this);
        }

        public void SetPlcState(PlcStateRequest newPlcState)
        {
            PlcStateHandling.SetPlcState(this, newPlcState);
        }

        public Object CreateObjectWithTempRID(RuntimeId classRid)
        {
            Class cls = null;
            // The class is looked up from the proxy root by its numeric id, and the new object is
            // created from that class.
            this.ClientSession.ProxyObjectRoot.GetClassFromID((uint)classRid, out cls).Check();
            Object obj = null;
            cls.CreateObject(out obj, new Object()).Check();
            // A temporary RID lets the object be referenced and linked locally before the PLC
            // assigns a permanent one during download.
            obj.SetRID(ClientSession.GetNextTemporyRID()).Check();
            return obj;
        }

        public void Download(Object obj, Rid parent)
        {
            Int32 takeOverStatus = -1;
            Object rejectedObject = null;
            // The take-over status and the rejected object are written by the call but not read;
            // Check on the returned status is the only outcome the caller sees.
            ClientSession.DownloadObject(
                    obj, // object to download (subtree)
                    true, // download whole subtree
                    (byte)ECommunicationType.Out, // Online
                    false, // stop execution
                    parent, // parent RID of parentIndication
                    PlacementHint.Next, // ignored when RID of given object is already assigned (see above)
                    new Rid(), // parent object of Prev or Next
                    null, // activation properties specific to certain classes
                    out takeOverStatus, // result of operation
                    out rejectedObject) // result of operation
                    .Check();
        }

        public void SetVariableRemote(Object obj, AttributeId attribute, Value value)
        {
            if (obj is null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // One attribute of one object is addressed by its RID and a single-element address
            // list holding the attribute id.
            var variable = new AnyVariableValue
            {
                ObjectRID = obj.RID,
                AddressList = new uint[] { (uint)attribute },
                VariableValue = value
            };

            var variables = new[] { variable };
            int takeOverStatus = -1;
            // If ClientSession is null, the null-conditional skips both the call and Check, so
            // nothing is sent and no error is raised.
            ClientSession?.SetVariablesRemote(variables, (byte)ECommunicationType.Out, out takeOverStatus).Check();
        }

        public void SetVariableRemote(Object obj, AttributeId attribute, byte value)
        {
            // The Value is disposed when this method returns, after the remote write has finished
            // with it.
            using var attributeValue = new Value(value);
            this.SetVariableRemote(obj, attribute, attributeValue);
        }

        public void SetVariableRemote(Object obj, AttributeId attribute, bool value)
        {
            using var attributeValue = new Value(value);
            this.SetVariableRemote(obj, attribute, attributeValue);
        }

        public void Download(Subscription subscription)
        {
            Int32 takeOverStatus = -1;
            ClientSession.DownloadSubscription(
                subscription, // The Subscription to download.
                (byte)ECommunicationType.Out, // Online
                out takeOverStatus) // result of operation
                .Check();
        }

        public (Subscription, Object) CreateSubscription(Object targetObject, ClientSession.NoticeCBHandler notificationHandler, SubscriptionRouteMode mode, byte creditsToAdd)
        {
            if (targetObject == null)
            {
                throw new ArgumentNullException(nameof(targetObject));
            }

            if (notificationHandler == null)
            {
                throw new ArgumentNullException(nameof(notificationHandler));
            }

            // The value 1 is passed unchanged as the activation mode for the new subscription.
            uint activationMode = 1;

            //EXPLICIT CONNECTION
            Subscription subscription = null;
            ClientSession.CreateSubscription(out subscription, mode, activationMode, notificationHandler).Check();

            // Names derive from the target; a target named "Job1" gives "Subscription_Job1" and a
            // reference object named "SubRef_Subscription_Job1".
            subscription.Name = "Subscription_" + targetObject.Name;

            Object subRef = new Object();
            // The reference object is created as a child of the subscription with a temporary RID;
            // it must exist before AddLink can tie it to the target.
            subscription.CreateChildObject(
                            new Rid(EClassID.CID_REF),    // class RID
                            out subRef,                       // reference to created sub reference object with RID set
                            null,                       // no composition
                            new ObjectPlacement(),                       // placement hint None
                            ClientSession.GetNextTemporyRID()).Check();

            subRef.Name = "SubRef_" + subscription.Name;
            subRef.AddLink(targetObject).Check();
            using var credits = new Value(creditsToAdd);
            // The notification credit is set on the local target object, so it only reaches the
            // PLC once the target is downloaded.
            targetObject.SetSyncVariable(new Aid((uint)AttributeId.NotificationCredit), credits).Check();

            // Both objects are returned so the caller can download the subscription and later
            // delete it again.
            return (subscription, subRef);
        }

        public ReadOnlyMemory<byte> ReadDebugSymbols()
        {
            try
            {
                var esOnlySessionProxy = new ClientSessionProxy(this.ClientSession);
                var requestGuids = new[] { ESSourceInfoIDs.ExtendedSymbolsID, ESSourceInfoIDs.ExtendedSymbolsHashID };
                // The symbols payload and its stored hash are requested together in one read,
                // keyed by their GUIDs.
                var debugFile = ESSourceInfoAccessor.GetData(esOnlySessionProxy, requestGuids);
                byte[] payloadData = debugFile[ESSourceInfoIDs.ExtendedSymbolsID];
                byte[] payloadHash = debugFile[ESSourceInfoIDs.ExtendedSymbolsHashID];

                ValidateSignature(payloadData, payloadHash);

                return payloadData;
            }
            catch (SecurityException)
            {
                throw;
            }
            catch (Exception ex)
            {
                string message = $"Could not read DebugSymbols from PLC. Ensure program on PLC has been compiled and downloaded with AX Toolset.";
                throw new MonitorException(message, ex);
            }
        }

        private static void ValidateSignature(byte[] debugSymbols, byte[] debugSymbolsHash)
        {
            var hmac = new HMACSHA256(MAC_KEY);

            byte[] computeHash = hmac.ComputeHash(debugSymbols);
            // SequenceEqual compares length as well as content, so a stored hash of the wrong size
            // also fails.
            if (!computeHash.SequenceEqual(debugSymbolsHash))
            {
                throw new SecurityException("Inconsistent DebugSymbols - Hash does not match.");
            }
        }

        public void DeleteObjectRemote(Object jobOmsObject)
        {
            Int32 takeOverStatus = -1;
            ClientSession.DeleteObjectRemote(
                jobOmsObject.RID, // The RID of the Object to be deleted.
                0, // certain desired attribute value = 0 if destroyObject.fetch() has been used. if destroyObject.update() has been used, it shall be set to that RAC= RUNTASSIGNCONFIG value of Activate.OBJ_DELETED subevent
                out takeOverStatus) // result of operation
                .Check();
        }

        public void DeleteSubscription(Subscription subscription)
        {
            ClientSession.DeleteSubscription(subscription.RID).Check();
        }

        public void VerifyPlcSupport()
        {
            var identData = IdentifyPlc();

            // The F-program check runs first, so a PLC that fails both checks reports the
            // F-program message.
            if (identData.IsActiveFPlc)
            {
                // Disconnecting before throwing keeps the session from staying open to a PLC that
                // will not be used.
                Disconnect();
                throw new MonitorException("PLCs with active F-Program are not supported.");
            }

            if (identData.Type == SimaticType.Undefined)
            {
                Disconnect();
                throw new MonitorException($"This type of PLC with MLFB '{identData.Mlfb}' is not supported. Check hardware configuration.");
            }
        }

        public IPlcBlockInfos ExploreBlocks()
        {
            return ClientSession.ExploreBlocks();
        }

        /// <summary>
        /// The device is inspected once per session, so the jobs of the session share its resources.
        /// </summary>
        DeviceInfo IOmsSession.GetDeviceInfo()
        {
            // The null-coalescing assignment runs the inspection only while the field is still
            // null.
            return m_DeviceInfo ??= new PlcInspector().Inspect(this);
        }

        public bool ReadJobAttributes(Object subscriptionInputObject, out byte[] result, out bool enabled, out byte credit)
        {
            result = null;
            enabled = false;
            credit = 0;
            Value resultValue = null, enabledValue = null, creditValue = null;
            int status = -1;
            byte enabledByte = 0;
            var rid = subscriptionInputObject.RID;
            try
            {
                // The && chain stops at the first failed step and returns false; outputs already
                // written keep their values, and status is shared by all three reads and holds the
                // last one made.
                var read = ClientSession.GetVariableRemote(rid, new Aid((uint)AttributeId.Result), ref resultValue, ref status).Succeeded
                           && ClientSession.GetVariableRemote(rid, new Aid((uint)AttributeId.TisJobEnableActual), ref enabledValue, ref status).Succeeded
                           && ClientSession.GetVariableRemote(rid, new Aid((uint)AttributeId.NotificationCredit), ref creditValue, ref status).Succeeded
                           && resultValue.GetValue(ref result).Succeeded
                           && enabledValue.GetValue(ref enabledByte).Succeeded
                           && creditValue.GetValue(ref credit).Succeeded;
                // Set even when reading failed; since enabledByte starts at 0, an unread flag
                // gives false.
                enabled = enabledByte != 0;
                return read;
            }
            finally
            {
                // Each Value is disposed even after an exception, and the null checks cover reads
                // that never ran.
                resultValue?.Dispose();
                enabledValue?.Dispose();
                creditValue?.Dispose();
            }
        }

        /// <summary>
        /// Sets the job attributes on the local object, before it is downloaded.
        /// </summary>
        public void SetJobAttributes(Object jobOmsObject, bool enabled, byte[] trigger, byte[] request, bool isModifyingJob)
        {
            // Each Value passed to SetSyncVariable is disposed there, so none of them may be
            // reused after the call.
            SetSyncVariable(jobOmsObject, AttributeId.TisJobEnabledConf, new Value(enabled));
            SetSyncVariable(jobOmsObject, AttributeId.ModifyingJob, new Value(isModifyingJob));
            var triggerValue = new Value();
            triggerValue.SetValue(trigger).Check();
            SetSyncVariable(jobOmsObject, AttributeId.Trigger, triggerValue);
            var requestValue = new Value();
            requestValue.SetValue(request).Check();
            SetSyncVariable(jobOmsObject, AttributeId.Request, requestValue);
        }

        private static void SetSyncVariable(Object obj, AttributeId attribute, Value value)
        {
            // The helper owns the Value and disposes it whether or not the write succeeds.
            using (value)
            {
                obj.SetSyncVariable(new Aid((uint)attribute), value).Check();
            }
        }

        public void Dispose()
        {
            // Only a connected session is disconnected, so calling Dispose more than once does no
            // harm.
            if (Connected)
            {
                Disconnect();
            }
        }

        protected override void OnDisconnect()
        {
            // Disposes the OMS root before the base class completes its own disconnect handling.
            m_Root.Dispose();
            base.OnDisconnect();
        }

        private static OmsRoot CreateRoot()
        {
            var root = new OmsRoot();
            root.StartClient().Check();

            return root;
        }
    }
}
