using System;
using AX.Welrator.Debug.Reader;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Commons.Endianess;
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;
using ClientSession = Siemens.Automation.OMSPlus.Managed.ClientSession;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace AX.Welrator.Monitor.OMSImplementation
{
  /// <summary>
  /// Session interface for Online connection to a Plc that controls oms communication.
  /// The PlcClass should be as long as one session with this same remote address is active.
  /// </summary>
  /// <seealso cref="IOnlineSessionBase" />
  /// <seealso cref="IDebugSymbolsReader" />
  /// <seealso cref="IDisposable" />
  public interface IOmsSession : AX.Welrator.OMS.Utils.SessionHandling.IOnlineSessionBase, IDebugSymbolsReader
  {
    /// <summary>
    /// The Remote Id of this session.
    /// </summary>
    Rid SessionRID { get; }

    /// <summary>
    /// The IP-address of the remote target the connection is done to.
    /// </summary>
    string RemoteAddress { get; }


    #region PlcControlToken

    /// <summary>
    /// Waits till plc state is known. Then returns <see cref="PlcState"/>.
    /// </summary>
    /// <returns></returns>
    PlcState GetPlcState();

    /// <summary>
    /// Changes Plc state of target Target accordingly.
    /// </summary>
    /// <param name="newPlcState">New state of Plc.</param>
    /// <exception cref="ArgumentException">If state not supported.</exception>
    /// <exception cref="OmsSessionException">If transitioning did not work.</exception>
    void SetPlcState(PlcStateRequest newPlcState);
    #endregion

    /// <summary>
    /// Creates the object this Remote Id points to _and_ his breeding machine and puts the 
    /// it in the breeding machine to the oms object with tempRID. The Remote Id allows 
    /// remote access. The Object is not accessible with OmsObject.GetObject() 
    /// <c> bool isAllowed = plcClass.OmsSession.Access.IsAccessGranted(omsObject, Token.Control);</c>
    /// 
    /// Use this method and the object created from it as little as possible. Every oms object that cannot be used directly from the oms object tree
    /// might mess up your connection and does not show an accessor token for the Plc Controlled state.
    /// </summary>
    /// <param name="classRid">classRID</param>
    /// <returns>
    /// Object with temporary Rid
    /// </returns>
    /// <exception cref="System.ArgumentException">The class with remote Rid "+ classRID.ToString() + " does not support proxies.;JobTransfer</exception>
    // ReSharper disable once UnusedMemberInSuper.Global
    Object CreateObjectWithTempRID(RuntimeId classRid);

    /// <summary>
    /// Downloads the OMS Object to the plc.
    /// This method can also be used to download Monitor Request objects.
    /// </summary>
    /// <param name="obj">The Object to be downloaded.</param>
    /// <param name="parent">The Parent Remote ID (rId) the object will be installed under
    /// </param>
    void Download(Object obj, Rid parent);

    /// <summary>
    /// Starts monitoring the requested subscription.
    /// </summary>
    /// <param name="subscription">The object containing the newly made subscription</param>
    void Download(Subscription subscription);

    /// <summary>
    /// Requests a broadcast from the current session to the plc,
    /// so it reports back what functions are running and what monitor job requests there are.
    /// </summary>
    /// <returns>Corresponding debugInformation used to map monitor results back to symbols that user can monitor.</returns>
    IPlcBlockInfos ExploreBlocks();




    #region attributes

    /// <summary>
    /// Overloads write a boolean or a single byte attribute on a remote object.
    /// </summary>
    void SetVariableRemote(Object obj, AttributeId attribute, bool value);
    void SetVariableRemote(Object obj, AttributeId attribute, byte value);
    #endregion

    #region jobs

    (Subscription, Object) CreateSubscription(Object targetObject, ClientSession.NoticeCBHandler notificationHandler,
      SubscriptionRouteMode mode, byte creditsToAdd);

    /// <summary>
    /// Deletes the given object that represents a remote object on the Plc.
    /// </summary>
    /// <param name="jobOmsObject">Object that resides as remote object on the Plc</param>
    void DeleteObjectRemote(Object jobOmsObject);
    /// <summary>
    /// Counterpart of CreateSubscription; takes the Subscription returned there.
    /// </summary>
    void DeleteSubscription(Subscription subscription);
    #endregion

    /// <summary>
    /// Throws an exception if the PLC connected with this oms session does not support the required TIS verion
    /// for this Monitor application version.
    /// </summary>
    void VerifyPlcSupport();

    /// <summary>
    /// Internal member on a public interface, so only this assembly can call it.
    /// </summary>
    internal DeviceInfo GetDeviceInfo();

    #region Convenience APIs for reading and writing job attributes

    /// <summary>
    /// Convenience method to read the basic job attributes for a subscription: Result, Enabled and Credit
    /// </summary>
    /// <param name="subscriptionInputObject"></param>
    /// <param name="result"></param>
    /// <param name="enabled"></param>
    /// <param name="credit"></param>
    /// <returns></returns>
    bool ReadJobAttributes(Object subscriptionInputObject, out byte[] result, out bool enabled, out byte credit);

    /// <summary>
    /// Convenience method to create or reset a monitor or watch point job on the PLC 
    /// </summary>
    /// <param name="jobOmsObject"></param>
    /// <param name="enabled"></param>
    /// <param name="trigger"></param>
    /// <param name="request"></param>
    void SetJobAttributes(Object jobOmsObject, bool enabled, byte[] trigger, byte[] request, bool isModifyingJob);
    #endregion
  }
}
