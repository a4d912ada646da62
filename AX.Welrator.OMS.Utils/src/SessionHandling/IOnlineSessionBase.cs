using AX.Welrator.OMS.Commons;
using Siemens.Automation.OMSPlus.Managed;
using System;

namespace AX.Welrator.OMS.Utils.SessionHandling
{
    /// <summary>
    /// Describes the functions that are required for a base class for all OMS based session classes.
    /// </summary>
    public interface IOnlineSessionBase
    {
        /// <summary>
        /// This event is raised when the PLC triggered a disconnect. The user of the session should then act (i.e. throw and exception).
        /// </summary>
        event EventHandler Disconnected;

        /// <summary>
        /// Callers should test this before Connect and Disconnect. Connect throws
        /// InvalidOperationException when already connected, and Disconnect throws it when this is
        /// false.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Connects to the PLC on the given address.
        /// The legitimation mechanism is required when connecting to a PLC that is configured to use "Permitted Communication" mode instead of the default "Full Access".
        /// In this case, the session password needs to be configured for this client and the PLC.
        /// By using a different password on clients and PLC it is possible selectively allow one client to make changes.
        /// </summary>
        /// <param name="remoteAddress">
        /// remote address can be an IP address or a DNS name
        /// in both IPv4 or IPv6 format</param>
        /// <param name="legitimationPassword">Required to establish a session using 
        /// "Permitted Communication" mode (default).</param>
        /// <param name="loginRetryCount">Total number of retries when a connection with statuscode 0x80050000 is received by the request.</param>
        /// <param name="certificate">
        /// Certificate that is required to connect to a TIA portal V21 and newer device.
        /// </param>
        /// <param name="clientVersion">OMSVersion can be passed to impersonate older OMS versions. 
        /// e.g. for Step7 V15.1 OmsVersion 4.8.2, Step7 V13 SP 8 OmsVersion 3.6.0
        /// Newer SW versions can use newer OMS library, e.g. for Simatic manager 2015 SP1 or SP2: 
        /// 4.14.0, Simatic manager 2016 SP1: 4.20.0, devices q1800, V1500 2019.2: 5.3.0, WinCC 2019: 5.4.0</param>
        /// <exception cref="InvalidOperationException">Already connected.</exception>
        /// <exception cref="PlcIsAlreadyBusyException">The PLC is already in a non-reentrant state (i.e. Loading / Deleting; see requestDownload and requestDelete).</exception>
        /// <exception cref="NotSupportedException">HW Downloading (see requestDownload) is not supported by the PLC or the PLC firmware is older than 1.8</exception>
        /// <exception cref="ArgumentNullException">addresss is null.</exception>
        /// <exception cref="ConnectingFailedException">Failed to obtain a MPF object, check OMS library logs for more details.</exception>
        /// <exception cref="FactoryCreationFailedException">Failed to connect to the given host.</exception>
        /// <exception cref="ConnectingFailedDueToAccessMismatchException">
        /// Already tried connection login retry count amount of times. This indicated that the PLC or the client or misconfigured. 
        /// First check the clients password in the config file, then check if the PLC is really configured to "permitted communication mode".
        /// </exception>
        /// <exception cref="ConnectionTimeoutException">connectionTimeout is non-null and the connection process timed out.</exception>
        void Connect(
            string remoteAddress, 
            string legitimationPassword = "", 
            uint loginRetryCount = 3,
            byte[] certificate = null, 
            OMSVersion clientVersion = null,
            int? connectionTimeout = null /* time in ms */
        );

        /// <summary>
        /// Disconnects from the current PLC.
        /// </summary>
        /// <exception cref="InvalidOperationException">Connected == false</exception>
        void Disconnect();

        /// <summary>
        /// Returns the unique ID, Article number and firmware version of the connected PLC.
        /// </summary>
        PlcIdentificationData IdentifyPlc();

        /// <summary>
        /// Ensures exclusive access to online database on the PLC. First, user login (if PLC in mode "permitted communcation") and ownership are checked, if no object exchange is
        /// taking place on the session (see SimaticTCPSession). Activates ES version, but not reentrant.
        /// </summary>
        /// <param name="hwDownload">
        /// If true, the state of charge of MTBF of the PLC is checked, before ownership is established.
        /// </param>
        /// <exception cref="PlcIsAlreadyBusyException">Exclusive access could not be reserved since other actions that need exclusive access take place on this PLC.</exception>
        /// <exception cref="PlcMtbfAlmostReachedException">Only relevant when the PLC supports hardware downloads (i.e. AS, FS and S7-1200FS). hwDownload only has an effect for devices that support this operation.</exception>
        /// <exception cref="NotSupportedException">HW Downloading (see requestDownload) is not supported by the PLC.</exception>
        /// <returns>true on success, false otherwise.</returns>
        bool AcquireToken(bool hwDownload);

        /// <summary>
        /// Releases ownership (if previously having ownership).
        /// </summary>
        void ReleaseToken();

        /// <summary>
        /// Returns the single root object of the object subtree that is referenced by rid.
        /// </summary>
        /// <param name="rid">(S7) ProfiIdOrRid of the object subtree root</param>
        /// <param name="deep">
        /// If true, the complete object subtree is returned.
        /// Otherwise only the object rid is returned, excluding any children.
        /// </param>
        /// <param name="withParent">Return parent, as well.</param>
        Siemens.Automation.OMSPlus.Managed.Object Explore(RuntimeId rid, bool deep = true, bool withParent = false);


        /// <summary>
        /// Downloads the given object tree.
        /// </summary>
        /// <param name="obj">top node of object tree to be downloaded (e.g. functions, FuBs, UDTs, DB)</param>
        /// <param name="placementHint">The placement hint indicates to the PLC where to place any sub objects of #obj</param>
        void Download(Siemens.Automation.OMSPlus.Managed.Object obj, PlacementHint placementHint = PlacementHint.Auto);

        /// <summary>
        /// Deletes an object subtree. If the referenced object is an active DB (has a single instance), all instances are deleted.
        /// </summary>
        /// <param name="rid">Complete ProfiIdORRid of the object.</param>
        void DeleteObjectRemote(RuntimeId rid);

        /// <summary>
        /// Starts a new transaction on the session.
        /// </summary>
        ITransaction StartTransaction();

        /// <summary>
        /// Reads an object or attribute value.
        /// </summary>
        /// <param name="rid">ID of the referenced object </param>
        /// <param name="aid">If 0, the object reference is returned, otherwise the object's attribute value.</param>
        /// <returns>the requested object value</returns>
        /// <exception cref="InvalidOperationException">AID is 0 and does not reference an attribute.</exception>
        Value GetValueRemote(RuntimeId rid, AttributeId aid);

        /// <summary>
        /// Reads a BYTE array variable from PLC memory.
        /// </summary>
        /// <param name="rid">ObjectRID of the variable</param>
        /// <param name="addressList">
        /// The complete path of attributes from the given object to the variable.
        /// Note that addr[0] may be an attribute. Either 0 or a valid attribute is accepted.
        /// </param>
        /// <returns>the variables value</returns>
        byte[] GetVariableRemote(UInt32 rid, UInt32[] addressList);

        /// <summary>
        /// Writes a value to and attribute. If value is a OMS.Object, the object is written to the blob of
        /// the referenced attribute.
        /// </summary>
        /// <param name="rid">ID of the referenced object</param>
        /// <param name="aid">ID of the referenced attribute. Must not be 0.</param>
        /// <param name="value">the value to be written.</param>
        /// <exception cref="ArgumentException">aid is 0</exception>
        void SetValueRemote(RuntimeId rid, AttributeId aid, Value value);

        /// <summary>
        /// Starts long-running runtime objects (alarm tasks like watch dog and cycle). Also executed internally.
        /// </summary>
        void SetESVersion_ToAX();

        /// <summary>
        /// The access level is one of the OmsAccessLevel members below; what the check does when
        /// the session lacks that level is left to the implementing session class.
        /// </summary>
        void CheckLegitimation(OmsAccessLevel access);

    }


    /// <summary>
    /// Represents the local object cache
    /// </summary>
    public interface ITransaction : IDisposable
    {
        /// <summary>
        /// Aborts the current transaction, i.e. deletes all burnt in (but uncommitted) objects.
        /// </summary>
        void Abort();

        /// <summary>
        /// Returns whether the current transaction has been aborted using # Abort.
        /// </summary>
        bool IsAborted { get; }
    }

    /// <summary>
    /// Set the module into or out of service.
    /// </summary>
    public enum PlcStateRequest
    {
        /// <summary>
        /// None is 0, the default value of any field or variable of this type. An uninitialized
        /// PlcStateRequest therefore reads as None rather than as a real state change.
        /// </summary>
        None,
        /// <summary>
        /// Numeric value 1. Values follow declaration order, so adding a member above this one
        /// renumbers every later member.
        /// </summary>
        Stop,
        /// <summary>
        /// Numeric value 2, declared between Stop and Run.
        /// </summary>
        ResetRetentive,
        /// <summary>
        /// Numeric value 3.
        /// </summary>
        Run,
        /// <summary>
        /// Numeric value 4, the last member. A new request appended after it takes 5 and leaves the
        /// existing values unchanged.
        /// </summary>
        RunRedundant
    }

    /// <summary>
    /// Control the access, which can be performed on the session.
    /// </summary>
    public enum OmsAccessLevel
    {
        /// <summary>
        /// Members take implicit values in declaration order, so None is 0 and Full is 3. Inserting
        /// or reordering members shifts the numbers, which matters wherever a level is stored as an
        /// integer or compared numerically.
        /// </summary>
        None,
        /// <summary>
        /// Numeric value 1, which places it above None and below ReadWrite.
        /// </summary>
        Read,
        /// <summary>
        /// Numeric value 2. Keep it between Read and Full so the numeric order still runs from
        /// least to most access.
        /// </summary>
        ReadWrite,
        /// <summary>
        /// Numeric value 3, the highest member. A new level added after it takes 4 unless a value
        /// is given explicitly.
        /// </summary>
        Full
    }


}
