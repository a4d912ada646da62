/*
 * Declares the operations the monitor performs over one OMS session with a PLC. These cover the
 * session identity and remote address, reading debug symbols, and getting or setting the PLC
 * state. They also create, download and delete remote objects and subscriptions and write boolean
 * or byte attributes. VerifyPlcSupport is a separate check on the connected PLC.
 */
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils.SessionHandling;
using Siemens.Automation.OMSPlus.Managed;
using OMSPlus = Siemens.Automation.OMSPlus;

namespace AX.Welrator.Monitor
{
    public interface IOmsSession : IOnlineSessionBase
    {
        Rid SessionRID { get; }
        ProxyRoot ProxyObjectRoot { get; }

        string RemoteAddress { get; }

        System.ReadOnlyMemory<byte> ReadDebugSymbols();

        PlcState GetPlcState();
        void SetPlcState(PlcStateRequest newPlcState);

        OMSPlus.Managed.Object CreateObjectWithTempRID(RuntimeId classRid);
        void Download(OMSPlus.Managed.Object obj, Rid parent);
        void Download(Subscription subscription);
        void SetVariableRemote(OMSPlus.Managed.Object obj, AttributeId attribute, bool value);
        void SetVariableRemote(OMSPlus.Managed.Object obj, AttributeId attribute, byte value);

        (Subscription, OMSPlus.Managed.Object) CreateSubscription(OMSPlus.Managed.Object targetObject, ClientSession.NoticeCBHandler notificationHandler, SubscriptionRouteMode mode);
        void DeleteObjectRemote(OMSPlus.Managed.Object jobOmsObject);
        void DeleteSubscription(Subscription subscription);
        
        void VerifyPlcSupport();
    }
}
